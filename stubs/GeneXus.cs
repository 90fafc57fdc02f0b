// Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: only the members that the procedure calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Threading;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Cache { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Mail.Bounce { }
namespace GeneXus.Messaging { }
namespace GeneXus.Metadata { }
namespace GeneXus.Printer { }
namespace GeneXus.Search { }
namespace GeneXus.Storage { }
namespace GeneXus.Web.Notifications { }
namespace GeneXus.XML { }
namespace GeneXus.Services { }
namespace GeneXus.Http
{
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public class GxSession : Hashtable, IGxSession
   {
      public void Set( string key, string value ) { this[key] = value; }
      public string Get( string key ) { return (string)this[key] ?? ""; }
   }
}
namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      void SetDefaultTheme( string theme );
      string GetTheme( );
      IGxSession GetSession( );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      string theme;
      IGxSession session;
      public short Gx_err { get; set; }
      public void SetDefaultTheme( string theme ) { this.theme = theme; }
      public string GetTheme( ) { return theme; }
      public IGxSession GetSession( ) { return session ??= new GxSession( ); }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         theme = context.GetTheme( );
         session = context.GetSession( );
      }

      /// <summary>
      /// Closing connections does nothing in this stub, unlike GeneXus, where it closes the
      /// context's open database connections.
      /// </summary>
      public void CloseConnections( ) { }
   }
}
namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      /// <summary>
      /// Loading data stores does nothing in this stub, unlike GeneXus, which sets up the
      /// configured data stores for the context.
      /// </summary>
      public static void LoadDataStores( IGxContext context ) { }
   }
}
namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      public IGxContext context;
      public bool IsMain;
      public abstract void initialize( );
      public abstract void cleanup( );
      protected void exitApplication( ) { }

      public static WaitCallback PropagateCulture( WaitCallback action )
      {
         CultureInfo culture = CultureInfo.CurrentCulture, uiCulture = CultureInfo.CurrentUICulture;
         return state =>
         {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            action(state);
         };
      }
   }
}
namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Trim( string s ) { return s.Trim( ); }
      public static string StringReplace( string s, string from, string to ) { return s.Replace(from, to); }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string appName, Exception e ) { Console.Error.WriteLine(appName + ": " + e); }
   }

   public class GxSimpleCollection<T> : List<T>
   {
      public string ToJSonString( bool includeState ) { return JsonSerializer.Serialize(this); }
   }
}
