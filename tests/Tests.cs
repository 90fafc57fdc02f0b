/*
 * Checks the session procedure three ways: execute with a caller's context, the parameterless
 * constructor with its own context, and executeSubmit, whose result is polled. All three build the
 * same user through User and vary only the image.
 */
using System.Threading;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class Tests
{
   static SdtSDT_SEG_USUARIO User( string imagen )
   {
      SdtSDT_SEG_USUARIO user = new SdtSDT_SEG_USUARIO( );
      user.gxTpr_Usua_id = "  jperez ";
      user.gxTpr_Usua_usuario = "Juan";
      user.gxTpr_Usua_imagen = imagen;
      user.gxTpr_Recursos = new GxSimpleCollection<string> { "A", "B" };
      return user;
   }

   /// <summary>
   /// Both the URL with a scheme and the one without must reduce to "/img/u.png".
   /// </summary>
   [Theory]
   [InlineData("http://localhost:8080/img/u.png")]
   [InlineData("localhost:8081/img/u.png")]
   public void ExecuteFillsCallerSession( string imagen )
   {
      IGxContext context = new GxContext( );
      new aprc_seg_poner_sesion_inicial(context).execute(User(imagen));
      IGxSession session = context.GetSession( );
      Assert.Equal("N", session.Get("Ses_Menu_Desplegado"));
      Assert.Equal("jperez", session.Get("SES_CODIGO_USUARIO"));
      Assert.Equal("Juan", session.Get("SES_USUA_USUARIO"));
      Assert.Equal("/img/u.png", session.Get("SES_USUA_IMAGEN"));
      Assert.Equal("[\"A\",\"B\"]", session.Get("SES_PROGRAMAS_PERM"));
      Assert.Equal("[]", session.Get("SES_EMPRESAS"));
   }

   [Fact]
   public void MainRunFillsOwnSession( )
   {
      aprc_seg_poner_sesion_inicial procedure = new aprc_seg_poner_sesion_inicial( );
      procedure.execute(User(""));
      Assert.Equal("jperez", procedure.context.GetSession( ).Get("SES_CODIGO_USUARIO"));
      // With no caller context, the test expects the procedure's own context to end up with this
      // default theme.
      Assert.Equal("TemaAdminLTE", procedure.context.GetTheme( ));
   }

   [Fact]
   public void SubmitFillsCallerSession( )
   {
      IGxContext context = new GxContext( );
      new aprc_seg_poner_sesion_inicial(context).executeSubmit(User(""));
      IGxSession session = context.GetSession( );
      // The session may not yet be filled when executeSubmit returns, so this polls for up to
      // 10000 ms for SES_PARAMETROS_JS2 to read "[]" before the next check.
      Assert.True(SpinWait.SpinUntil(( ) => session.Get("SES_PARAMETROS_JS2") == "[]", 10000));
      Assert.Equal("jperez", session.Get("SES_CODIGO_USUARIO"));
   }
}
