// Stand-in for the GeneXus runtime (GxClasses): HTML controls, the form and the grid, written from the calls of coescala.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using GeneXus.Application;
using Newtonsoft.Json.Linq;

namespace GeneXus.WebControls
{
	/* The controls' arguments come in GeneXus's order; only those read here are named. */
	public static class GxWebStd
	{
		static string Attr( Object value )
		{
			return HttpUtility.HtmlAttributeEncode( Convert.ToString( value ) );
		}

		static int Int( Object value )
		{
			return Convert.ToInt32( value );
		}

		public static void gx_html_headers( IGxContext context, int a, string b, string c, GXMeta meta, GXMeta metaequiv, bool d )
		{
			context.WriteHtmlTextNl( "<!DOCTYPE html>" );
			context.WriteHtmlTextNl( "<html>" );
			context.WriteHtmlTextNl( "<head>" );
			context.WriteHtmlTextNl( "<meta charset=\"utf-8\"/>" );
			foreach ( KeyValuePair<string, string> item in meta.items )
				context.WriteHtmlTextNl( "<meta name=\"" + Attr( item.Key ) + "\" content=\"" + Attr( item.Value ) + "\"/>" );
			foreach ( KeyValuePair<string, string> item in metaequiv.items )
				context.WriteHtmlTextNl( "<meta http-equiv=\"" + Attr( item.Key ) + "\" content=\"" + Attr( item.Value ) + "\"/>" );
		}

		public static void set_html_headers( IGxContext context, int a, string b, string c )
		{
			context.HttpContext.Response.AppendHeader( "Cache-Control", "no-store" );
		}

		/* p: 0 id, 3 class, 7 cellpadding, 8 cellspacing, 9 style */
		public static void gx_table_start( IGxContext context, params Object[] p )
		{
			context.WriteHtmlText( "<table id=\"" + Attr( p[0] ) + "\" class=\"" + Attr( p[3] ) + "\" cellpadding=\"" + Attr( p[7] ) + "\" cellspacing=\"" + Attr( p[8] ) + "\" style=\"" + Attr( p[9] ) + "\">" );
		}

		/* p: 0 id, 1 caption, 7 class, 10 visible */
		public static void gx_label_ctrl( IGxContext context, params Object[] p )
		{
			if ( Int( p[10] ) != 0 )
				context.WriteHtmlText( "<span id=\"" + Attr( p[0] ) + "\" class=\"" + Attr( p[7] ) + "\">" + HttpUtility.HtmlEncode( p[1] ) + "</span>" );
		}

		/* p: 0 id, 1 value, 3 tags, 11 class, 16 visible, 17 enabled, 19 type, 21 width, 25 maxlength, 34 align */
		public static void gx_single_line_edit( IGxContext context, params Object[] p )
		{
			if ( Int( p[16] ) != 0 )
				context.WriteHtmlText( "<input type=\"" + Attr( p[19] ) + "\" id=\"" + Attr( p[0] ) + "\" name=\"" + Attr( p[0] ) + "\" value=\"" + Attr( p[1] ) + "\" size=\"" + Attr( p[21] ) + "\" maxlength=\"" + Attr( p[25] ) + "\" class=\"" + Attr( p[11] ) + "\" style=\"text-align:" + Attr( p[34] ) + "\"" + ( Int( p[17] ) == 0 ? " readonly" : "" ) + p[3] + "/>" );
		}

		/* p: 0 id, 1 value, 3 tags, 5 visible, 6 enabled, 8 columns, 10 rows, 12 style, 13 class, 16 maxlength */
		public static void gx_html_textarea( IGxContext context, params Object[] p )
		{
			if ( Int( p[5] ) != 0 )
				context.WriteHtmlText( "<textarea id=\"" + Attr( p[0] ) + "\" name=\"" + Attr( p[0] ) + "\" cols=\"" + Attr( p[8] ) + "\" rows=\"" + Attr( p[10] ) + "\" maxlength=\"" + Attr( p[16] ) + "\" class=\"" + Attr( p[13] ) + "\" style=\"" + Attr( p[12] ) + "\"" + ( Int( p[6] ) == 0 ? " readonly" : "" ) + p[3] + ">" + HttpUtility.HtmlEncode( p[1] ) + "</textarea>" );
		}

		/* p: 0 id, 2 caption, 5 tooltip, 7 style, 8 class, 9 visible, 10 enabled, 12 event, 13 tags, 16 help file */
		public static void gx_button_ctrl( IGxContext context, params Object[] p )
		{
			if ( Int( p[9] ) != 0 )
				context.WriteHtmlText( "<input type=\"button\" id=\"" + Attr( p[0] ) + "\" name=\"" + Attr( p[0] ) + "\" value=\"" + Attr( p[2] ) + "\" title=\"" + Attr( p[5] ) + "\" class=\"" + Attr( p[8] ) + "\" style=\"" + Attr( p[7] ) + "\" data-gx-help=\"" + Attr( p[16] ) + "\" onclick=\"gx.evt.execEvt(" + Attr( p[12] ) + ",this);\"" + ( Int( p[10] ) == 0 ? " disabled" : "" ) + p[13] + "/>" );
		}

		/* In a grid row being sent the field goes with the row; in an ajax request, into the answer. */
		public static void gx_hidden_field( IGxContext context, string name, string value )
		{
			if ( context.httpAjaxContext.sendingRow != null )
				context.httpAjaxContext.sendingRow.hiddens[name] = value;
			else if ( context.isAjaxRequest( ) )
				context.httpAjaxContext.hiddens[name] = value;
			else
				context.WriteHtmlText( "<input type=\"hidden\" name=\"" + Attr( name ) + "\" id=\"" + Attr( name ) + "\" value=\"" + Attr( value ) + "\"/>" );
		}

		public static void gx_msg_list( IGxContext context, string a, int displayMode, string style, string cls, string b, string c )
		{
			context.WriteHtmlText( "<div id=\"gxErrorViewer\" class=\"" + Attr( cls ) + "\" style=\"" + Attr( style ) + "\">" );
			foreach ( JObject item in context.GX_msglist.items )
				context.WriteHtmlText( "<div class=\"" + ( (int)item["type"] == 1 ? "gx-error-message" : "gx-info-message" ) + "\" data-gx-control=\"" + Attr( item["control"] ) + "\">" + HttpUtility.HtmlEncode( (string)item["text"] ) + "</div>" );
			context.WriteHtmlText( "</div>" );
		}

		public static bool gx_redirect( IGxContext context )
		{
			if ( ! context.WillRedirect( ) )
				return false;
			context.Redirect( context.wjLoc );
			return true;
		}

		public static void ClassAttribute( IGxContext context, string cls )
		{
			context.WriteHtmlText( " class=\"" + Attr( cls ) + "\"" );
		}
	}

	public static class CSSHelper
	{
		/* The styles are written as given. */
		public static string Prettify( string style )
		{
			return style;
		}
	}

	public class GXMeta
	{
		internal readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>( );

		public void addItem( string name, string content, int a )
		{
			items.Add( new KeyValuePair<string, string>( name, content ) );
		}
	}

	public class GxStringCollection
	{
		readonly List<string> items = new List<string>( );

		public int Count
		{
			get { return items.Count; }
		}

		/* Numbered from 1. */
		public Object Item( int index )
		{
			return items[index - 1];
		}
	}

	public class GXWebForm
	{
		public GXMeta Meta { get; } = new GXMeta( );
		public GXMeta Metaequiv { get; } = new GXMeta( );
		public GxStringCollection Jscriptsrc { get; } = new GxStringCollection( );
		public string Caption { get; set; }
		public string Class { get; set; }
		public string Background { get; set; }
		public int Backcolor { get; set; }
		public int Textcolor { get; set; }
		public string Headerrawhtml { get; set; }
		public string Internalname { get; set; }
	}

	public class GXCheckbox
	{
		public string Name { get; set; }
		public string WebTags { get; set; }
		public string Caption { get; set; }
		public string CheckedValue { get; set; }
		public int Enabled { get; set; }
	}

	/* A grid as the client draws it: its properties, its columns and its rows. */
	public class GXWebGrid
	{
		readonly JObject properties = new JObject( );
		readonly JArray columns = new JArray( );
		readonly JArray rows = new JArray( );

		public GXWebGrid( IGxContext context )
		{
		}

		public void AddObjectProperty( string name, string value )
		{
			properties[name] = value;
		}

		public void AddColumnProperties( GXWebColumn column )
		{
			columns.Add( column.properties );
		}

		public void AddRow( GXWebRow row )
		{
			rows.Add( new JObject { ["Columns"] = row.columns, ["Hiddens"] = row.hiddens } );
		}

		internal JObject ToJObject( )
		{
			JObject grid = new JObject( properties );
			grid["Columns"] = columns;
			grid["Rows"] = rows;
			return grid;
		}

		public string ToJavascriptSource( )
		{
			return ToJObject( ).ToString( Newtonsoft.Json.Formatting.None );
		}

		/* Each row's values, safe to write inside single quotes. */
		public string GridValuesHidden( )
		{
			JArray values = new JArray( rows.Select( row => new JArray( row["Columns"].Select( column => column["Value"] ) ) ) );
			return HttpUtility.HtmlEncode( values.ToString( Newtonsoft.Json.Formatting.None ) ).Replace( "'", "&#39;" );
		}
	}

	public class GXWebColumn
	{
		internal readonly JObject properties = new JObject( );

		public static GXWebColumn GetNew( bool isAjax )
		{
			return new GXWebColumn( );
		}

		public void AddObjectProperty( string name, string value )
		{
			properties[name] = value;
		}
	}

	public class GXWebRow
	{
		internal readonly JArray columns = new JArray( );
		internal readonly JObject hiddens = new JObject( );

		public static GXWebRow GetNew( IGxContext context )
		{
			return new GXWebRow( );
		}

		/* edit p: as gx_single_line_edit; checkbox p: 0 id, 1 value, 5 enabled, 6 checked value, 12 tags */
		public void AddColumnProperties( string type, int a, bool isAjax, Object[] p )
		{
			JObject column = new JObject { ["Type"] = type, ["Name"] = (string)p[0], ["Value"] = Convert.ToString( p[1] ) };
			if ( type == "checkbox" )
			{
				column["Enabled"] = Convert.ToInt32( p[5] );
				column["CheckedValue"] = (string)p[6];
				column["Tags"] = (string)p[12];
			}
			else
			{
				column["Enabled"] = Convert.ToInt32( p[17] );
				column["Maxlength"] = Convert.ToInt32( p[25] );
				column["Align"] = (string)p[34];
				column["Tags"] = (string)p[3];
			}
			columns.Add( column );
		}
	}

	public class GxContentInfo
	{
	}
}
