/*
 * Runs the procedure on a user deserialized from the JSON file in args[0], then prints every
 * session entry sorted by key.
 */
using System.Collections;
using System.Text.Json;
using GeneXus.Application;
using GeneXus.Programs;

IGxContext context = new GxContext( );
new aprc_seg_poner_sesion_inicial(context).execute(JsonSerializer.Deserialize<SdtSDT_SEG_USUARIO>(File.ReadAllText(args[0])));
foreach ( string key in ((Hashtable)context.GetSession( )).Keys.Cast<string>( ).Order( ) )
{
   Console.WriteLine(key + "=" + context.GetSession( ).Get(key));
}
