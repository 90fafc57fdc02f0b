/*
 * Copies a signed-in user's data into the web session at the start of a session. execute, or
 * executeSubmit on a thread-pool worker, stores the user record and calls initialize, which
 * fetches the session from the context. executePrivate then writes plain fields as strings, strips
 * host prefixes from the image link and stores nested collections as JSON. It ends by calling
 * cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Mail.Bounce;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Notifications;
using GeneXus.XML;
using GeneXus.Services;
using System.Threading;
namespace GeneXus.Programs {
   public class aprc_seg_poner_sesion_inicial : GXProcedure
   {
      /// <summary>
      /// IsMain is true only here, so cleanup closes connections only for an instance that owns its
      /// own context.
      /// </summary>
      public aprc_seg_poner_sesion_inicial( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// The caller's context is kept, so its connections stay open after cleanup.
      /// </summary>
      public aprc_seg_poner_sesion_inicial( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtSDT_SEG_USUARIO aP0_SDT_SEG_USUARIO )
      {
         this.AV9SDT_SEG_USUARIO = aP0_SDT_SEG_USUARIO;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// A fresh instance does the work on a pool thread, so this call returns before the session
      /// is written; the caller's context only seeds the new instance's context.
      /// </summary>
      public void executeSubmit( SdtSDT_SEG_USUARIO aP0_SDT_SEG_USUARIO )
      {
         aprc_seg_poner_sesion_inicial objaprc_seg_poner_sesion_inicial;
         objaprc_seg_poner_sesion_inicial = new aprc_seg_poner_sesion_inicial();
         objaprc_seg_poner_sesion_inicial.AV9SDT_SEG_USUARIO = aP0_SDT_SEG_USUARIO;
         objaprc_seg_poner_sesion_inicial.context.SetSubmitInitialConfig(context);
         objaprc_seg_poner_sesion_inicial.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objaprc_seg_poner_sesion_inicial);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((aprc_seg_poner_sesion_inicial)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged before being rethrown on the worker thread.
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV8WEBSESSION.Set("Ses_Menu_Desplegado", "N");
         // Only the user id is trimmed; the other scalar fields are stored unchanged.
         AV8WEBSESSION.Set("SES_CODIGO_USUARIO", StringUtil.Trim( AV9SDT_SEG_USUARIO.gxTpr_Usua_id));
         AV8WEBSESSION.Set("SES_SESI_ID", AV9SDT_SEG_USUARIO.gxTpr_Sesi_id);
         AV8WEBSESSION.Set("SES_USUA_SESI", AV9SDT_SEG_USUARIO.gxTpr_Usua_sesi);
         AV8WEBSESSION.Set("SES_USUA_USUARIO", AV9SDT_SEG_USUARIO.gxTpr_Usua_usuario);
         AV8WEBSESSION.Set("SES_NOMBRE_USUARIO", AV9SDT_SEG_USUARIO.gxTpr_Usua_nombre_completo);
         AV8WEBSESSION.Set("SES_EMAIL_USUARIO", AV9SDT_SEG_USUARIO.gxTpr_Usua_email);
         AV13Imagen_Link = AV9SDT_SEG_USUARIO.gxTpr_Usua_imagen;
         // The scheme-qualified host is removed before the bare hosts, so a link with the scheme
         // becomes a relative path such as /img/a.png instead of leaving the scheme prefix behind.
         AV13Imagen_Link = StringUtil.StringReplace( AV13Imagen_Link, "http://localhost:8080", "");
         AV13Imagen_Link = StringUtil.StringReplace( AV13Imagen_Link, "localhost:8080", "");
         AV13Imagen_Link = StringUtil.StringReplace( AV13Imagen_Link, "localhost:8081", "");
         AV8WEBSESSION.Set("SES_USUA_IMAGEN", AV13Imagen_Link);
         // Collections are stored as JSON text, so readers must parse them back.
         AV8WEBSESSION.Set("SES_PROGRAMAS_PERM", AV9SDT_SEG_USUARIO.gxTpr_Recursos.ToJSonString(false));
         AV8WEBSESSION.Set("SES_EMPRESAS", AV9SDT_SEG_USUARIO.gxTpr_Empresas.ToJSonString(false));
         AV8WEBSESSION.Set("SES_PARAMETROS", AV9SDT_SEG_USUARIO.gxTpr_Parametros.ToJSonString(false));
         AV8WEBSESSION.Set("SES_PERFILES", AV9SDT_SEG_USUARIO.gxTpr_Perfiles.ToJSonString(false));
         AV8WEBSESSION.Set("SES_USUA_TEMA", AV9SDT_SEG_USUARIO.gxTpr_Usua_tema);
         AV8WEBSESSION.Set("SES_PARAMETROS_CSS", AV9SDT_SEG_USUARIO.gxTpr_Css.ToJSonString(false));
         AV8WEBSESSION.Set("SES_PARAMETROS_JS1", AV9SDT_SEG_USUARIO.gxTpr_Js1.ToJSonString(false));
         AV8WEBSESSION.Set("SES_PARAMETROS_JS2", AV9SDT_SEG_USUARIO.gxTpr_Js2.ToJSonString(false));
         // Runs inside executePrivate, so every execute path ends with cleanup.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // The session is only available after this runs, which is why both entry points call
         // initialize before executePrivate.
         AV8WEBSESSION = context.GetSession();
         AV13Imagen_Link = "";
         context.Gx_err = 0;
      }

      private string AV13Imagen_Link ;
      private IGxSession AV8WEBSESSION ;
      private SdtSDT_SEG_USUARIO AV9SDT_SEG_USUARIO ;
   }

}
