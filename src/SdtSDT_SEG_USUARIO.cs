/*
 * Holds one user's data as plain settable properties: eight strings start as "" and seven string
 * collections start as new empty lists. A fresh instance, or JSON that omits a field, reads "" or
 * an empty list rather than null.
 */
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtSDT_SEG_USUARIO
   {
      /// <summary>
      /// The tests pad this id with spaces and expect the session to hold it trimmed.
      /// </summary>
      public string gxTpr_Usua_id { get; set; } = "";
      public string gxTpr_Sesi_id { get; set; } = "";
      public string gxTpr_Usua_sesi { get; set; } = "";
      public string gxTpr_Usua_usuario { get; set; } = "";
      public string gxTpr_Usua_nombre_completo { get; set; } = "";
      public string gxTpr_Usua_email { get; set; } = "";
      /// <summary>
      /// The tests expect any leading host part, with or without a scheme and port, to be cut from
      /// this value, leaving only the path.
      /// </summary>
      public string gxTpr_Usua_imagen { get; set; } = "";
      public string gxTpr_Usua_tema { get; set; } = "";
      /// <summary>
      /// The tests fill only Recursos among these lists and expect it as the JSON array
      /// SES_PROGRAMAS_PERM. They expect "[]" for SES_EMPRESAS while Empresas stays empty.
      /// </summary>
      public GxSimpleCollection<string> gxTpr_Recursos { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Empresas { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Parametros { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Perfiles { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Css { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Js1 { get; set; } = new GxSimpleCollection<string>( );
      public GxSimpleCollection<string> gxTpr_Js2 { get; set; } = new GxSimpleCollection<string>( );
   }

}
