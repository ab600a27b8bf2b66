// Stand-in for the GeneXus runtime (GxClasses): the request context, written from the calls of coescala.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		int handle { get; }
		List<IGxDataStore> DataStores { get; set; }
		HttpContext HttpContext { get; }
		IGxDataStore GetDataStore( string name );
		void CommitDataStores( string pgm, IDataStoreProvider provider );
		void RollbackDataStores( string pgm, IDataStoreProvider provider );
		void CloseConnections( );
		LocalUtil localUtil { get; }
		string GetMessage( string id, string lang );
		string GetMessage( string id, Object[] args );
		msglist GX_msglist { get; }
		GxHttpAjaxContext httpAjaxContext { get; }
		string getJSONResponse( );
		bool isAjaxRequest( );
		bool isSpaRequest( );
		string GetRequestMethod( );
		string GetCookie( string name );
		short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
		int GetHttpSecure( );
		GxHttpResponse GX_webresponse { get; }
		void WriteHtmlText( string text );
		void WriteHtmlTextNl( string text );
		void SendWebValue( string text );
		void CloseHtmlHeader( );
		void skipLines( int lines );
		void AddJavascriptSource( string file, string query, bool userDefined, bool isInclude );
		string GetTheme( );
		void SetDefaultTheme( string theme );
		string convertURL( string url );
		string BuildHTMLColor( int color );
		int GetBrowserType( );
		string GetBrowserVersion( );
		string GetBuildNumber( int build );
		int GetButtonType( );
		bool ExposeMetadata( );
		bool IsLocalStorageSupported( );
		void PushCurrentUrl( );
		void Redirect( string url );
		bool WillRedirect( );
		void DispatchAjaxCommands( );
		string wjLoc { get; set; }
		short nUserReturn { get; set; }
		short wbHandled { get; set; }
		short wbGlbDoneStart { get; set; }
	}

	public class GxContext : IGxContext
	{
		internal bool outputEnabled = true;
		internal bool jsOutputEnabled = true;
		internal readonly List<string> pars = new List<string>( );
		readonly Dictionary<string, string> cookiesSet = new Dictionary<string, string>( );
		string theme = "";
		static int lastHandle;

		public GxContext( ) : this( System.Threading.Interlocked.Increment( ref lastHandle ), null, HttpContext.Current )
		{
		}

		public GxContext( int handle, List<IGxDataStore> dataStores, HttpContext httpContext )
		{
			this.handle = handle;
			DataStores = dataStores;
			HttpContext = httpContext;
			httpAjaxContext = new GxHttpAjaxContext( this );
			GX_webresponse = new GxHttpResponse( this );
		}

		public int handle { get; }
		public List<IGxDataStore> DataStores { get; set; }

		HttpContext httpContext;
		public HttpContext HttpContext
		{
			get { return httpContext; }
			internal set
			{
				httpContext = value;
				pars.Clear( );
				/* Positional parameters: the query's first part when it names no value, as in coescala.aspx?viewer,5 */
				string query = value == null ? "" : value.Request.Url.Query.TrimStart( '?' );
				string first = query.Split( '&' )[0];
				if ( first.Length > 0 && first.IndexOf( '=' ) < 0 )
				{
					foreach ( string par in first.Split( ',' ) )
						pars.Add( HttpUtility.UrlDecode( par ) );
				}
			}
		}

		public IGxDataStore GetDataStore( string name )
		{
			return DataStores.Find( ds => ((GxDataStore)ds).Name == name );
		}

		public void CommitDataStores( string pgm, IDataStoreProvider provider )
		{
			foreach ( GxDataStore ds in DataStores )
				ds.Commit( );
		}

		public void RollbackDataStores( string pgm, IDataStoreProvider provider )
		{
			foreach ( GxDataStore ds in DataStores )
				ds.Rollback( );
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore ds in DataStores )
				ds.Close( );
		}

		public LocalUtil localUtil { get; } = new LocalUtil( );

		static readonly Dictionary<string, string> messages = new Dictionary<string, string>
		{
			{ "GXM_sucadded", "Los datos han sido agregados." },
			{ "GXM_sucupdated", "Los datos han sido modificados." },
			{ "GXM_sucdeleted", "Los datos han sido eliminados." },
			{ "GXM_badnum", "Número no válido" },
			{ "GXM_noupdate", "El registro ya existe" },
			{ "GXM_recdeleted", "El registro fue eliminado por otro usuario" },
			{ "GXM_waschg", "%1 fue modificado por otro usuario" },
			{ "GXM_lock", "%1 está bloqueado por otro usuario" },
			{ "GXM_del", "No se puede eliminar: lo utiliza %1" },
			{ "GXM_unexp", "Error inesperado" },
			{ "GXM_confdelete", "Confirme la eliminación de los datos" },
			{ "GXM_mustconfirm", "Confirme los datos" },
			{ "GXM_getbeforeupd", "Recupere el registro antes de modificarlo" },
			{ "GXM_getbeforedlt", "Recupere el registro antes de eliminarlo" },
			{ "GXM_keynfound", "No se encontró el registro" },
			{ "GXM_norectobrow", "No hay registros" },
		};

		/// <summary>
		/// In this stub the lang argument is ignored and every lookup uses the fixed Spanish table,
		/// where an unknown id comes back as the id itself; the GeneXus runtime chooses the text by
		/// language.
		/// </summary>
		public string GetMessage( string id, string lang )
		{
			return GetMessage( id, new Object[] {} );
		}

		public string GetMessage( string id, Object[] args )
		{
			string text;
			if ( ! messages.TryGetValue( id, out text ) )
				text = id;
			for ( int i = args.Length; i > 0; i-- )
				text = text.Replace( "%" + i, Convert.ToString( args[i - 1], CultureInfo.InvariantCulture ) );
			return text;
		}

		public msglist GX_msglist { get; } = new msglist( );
		public GxHttpAjaxContext httpAjaxContext { get; }

		public string getJSONResponse( )
		{
			return httpAjaxContext.Response( GX_msglist ).ToString( Newtonsoft.Json.Formatting.None );
		}

		/* Requests made by the client's ajax calls name their kind as the first parameter. */
		public bool isAjaxRequest( )
		{
			string first = pars.Count > 0 ? pars[0] : "";
			return first.StartsWith( "gxajax" ) || first == "gxfullajaxEvt" || first == "dyncall";
		}

		/* The client stand-in never asks for a page without its frame. */
		public bool isSpaRequest( )
		{
			return false;
		}

		public string GetRequestMethod( )
		{
			return HttpContext.Request.HttpMethod;
		}

		public string GetCookie( string name )
		{
			string value;
			if ( cookiesSet.TryGetValue( name, out value ) )
				return value;
			HttpCookie cookie = HttpContext.Request.Cookies[name];
			return cookie == null ? "" : cookie.Value;
		}

		public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			HttpCookie cookie = new HttpCookie( name, value ) { HttpOnly = true, Secure = secure != 0 };
			if ( ! String.IsNullOrEmpty( path ) )
				cookie.Path = path;
			if ( ! String.IsNullOrEmpty( domain ) )
				cookie.Domain = domain;
			if ( expires != DateTime.MinValue )
				cookie.Expires = expires;
			HttpContext.Response.Cookies.Add( cookie );
			cookiesSet[name] = value;
			return 0;
		}

		public int GetHttpSecure( )
		{
			return HttpContext.Request.IsSecureConnection ? 1 : 0;
		}

		public GxHttpResponse GX_webresponse { get; }

		public void WriteHtmlText( string text )
		{
			if ( outputEnabled )
				HttpContext.Response.Write( text );
		}

		public void WriteHtmlTextNl( string text )
		{
			WriteHtmlText( text + "\n" );
		}

		public void SendWebValue( string text )
		{
			WriteHtmlText( HttpUtility.HtmlEncode( text ) );
		}

		public void CloseHtmlHeader( )
		{
			WriteHtmlTextNl( "</head>" );
		}

		public void skipLines( int lines )
		{
			WriteHtmlText( new string( '\n', lines ) );
		}

		public void AddJavascriptSource( string file, string query, bool userDefined, bool isInclude )
		{
			if ( jsOutputEnabled )
				WriteHtmlTextNl( "<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode( file + query ) + "\"></script>" );
		}

		public string GetTheme( )
		{
			return theme;
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public string convertURL( string url )
		{
			return VirtualPathUtility.ToAbsolute( "~/" + url.TrimStart( '/' ) );
		}

		public string BuildHTMLColor( int color )
		{
			return "#" + ( color & 0xFFFFFF ).ToString( "X6" );
		}

		/* 1: Internet Explorer; 0: any other browser. */
		public int GetBrowserType( )
		{
			return GetBrowserVersion( ).Length > 0 ? 1 : 0;
		}

		public string GetBrowserVersion( )
		{
			string agent = HttpContext.Request.UserAgent ?? "";
			int at = agent.IndexOf( "MSIE " );
			return at < 0 ? "" : agent.Substring( at + 5 ).Split( ';' )[0].Trim( );
		}

		public string GetBuildNumber( int build )
		{
			return build.ToString( CultureInfo.InvariantCulture );
		}

		/* 1: buttons are written as input elements of type button. */
		public int GetButtonType( )
		{
			return 1;
		}

		public bool ExposeMetadata( )
		{
			return false;
		}

		/* The client keeps the history of visited pages itself. */
		public bool IsLocalStorageSupported( )
		{
			return true;
		}

		public void PushCurrentUrl( )
		{
			HttpContext.Session["GX_CurrentUrl"] = HttpContext.Request.RawUrl;
		}

		public void Redirect( string url )
		{
			if ( isAjaxRequest( ) )
				httpAjaxContext.redirect = url;
			else
				HttpContext.Response.Redirect( url, false );
		}

		public bool WillRedirect( )
		{
			return ! String.IsNullOrEmpty( wjLoc );
		}

		public void DispatchAjaxCommands( )
		{
			HttpContext.Response.Write( new JObject { ["redirect"] = httpAjaxContext.redirect }.ToString( Newtonsoft.Json.Formatting.None ) );
		}

		public string wjLoc { get; set; }
		public short nUserReturn { get; set; }
		public short wbHandled { get; set; }
		public short wbGlbDoneStart { get; set; }
	}

	public class GxHttpResponse
	{
		readonly IGxContext context;

		internal GxHttpResponse( IGxContext context )
		{
			this.context = context;
		}

		public void AppendHeader( string name, string value )
		{
			context.HttpContext.Response.AppendHeader( name, value );
		}
	}

	public class LocalUtil
	{
		/* Reads a number written with the given decimal and thousands separators; 0 when it is not one. */
		public decimal CToN( string value, string decimalSeparator, string thousandsSeparator )
		{
			string text = ( value ?? "" ).Trim( );
			if ( thousandsSeparator.Length > 0 )
				text = text.Replace( thousandsSeparator, "" );
			text = text.Replace( decimalSeparator, "." );
			decimal result;
			return decimal.TryParse( text, NumberStyles.Number, CultureInfo.InvariantCulture, out result ) ? result : 0;
		}

		/* Pictures of Z and 9: the number right-aligned in the picture's width; an empty picture leaves the number as it is. */
		public string Format( decimal value, string picture )
		{
			// This stub rounds to a whole number and only pads it, so 12.5 with picture ZZZ9.99
			// gives "     13"; the GeneXus runtime applies the picture's digits and decimals,
			// giving "  12.50".
			string text = value.ToString( "0", CultureInfo.InvariantCulture );
			return text.PadLeft( picture.Length );
		}

		public string Format( string value, string picture )
		{
			// In this stub the picture is ignored and the value comes back unchanged; the GeneXus
			// runtime formats character values by the picture, as "@!" turns them to upper case.
			return value;
		}
	}

	public class msglist
	{
		internal readonly List<JObject> items = new List<JObject>( );

		public int DisplayMode { get; set; }

		public void addItem( string text, string id, int type, string control, bool displayNow )
		{
			items.Add( new JObject { ["text"] = text, ["id"] = id, ["type"] = type, ["control"] = control } );
		}

		public void addItem( string text, int type, string control, bool displayNow )
		{
			addItem( text, "", type, control, displayNow );
		}

		public void addItem( string text, string id, int type, string control )
		{
			addItem( text, id, type, control, true );
		}

		public void addItem( string text, int type, string control )
		{
			addItem( text, "", type, control, true );
		}
	}

	/* What an ajax request answers: assigned attributes and properties, hidden fields, grids and messages. */
	public class GxHttpAjaxContext
	{
		readonly IGxContext context;
		internal GXWebRow sendingRow;
		internal string redirect;
		readonly JObject attributes = new JObject( );
		readonly JObject props = new JObject( );
		internal readonly JObject hiddens = new JObject( );
		readonly JObject grids = new JObject( );

		internal GxHttpAjaxContext( IGxContext context )
		{
			this.context = context;
		}

		internal void AssignAttri( string name, string value )
		{
			if ( context.isAjaxRequest( ) )
				attributes[name] = value;
		}

		internal void AssignProp( string control, string property, string value )
		{
			if ( context.isAjaxRequest( ) )
				props[control + "." + property] = value;
		}

		public void ajax_rsp_assign_grid( string name, GXWebGrid grid )
		{
			if ( context.isAjaxRequest( ) )
				grids[name] = grid.ToJObject( );
		}

		public void ajax_sending_grid_row( GXWebRow row )
		{
			sendingRow = row;
		}

		public string getJSONContainerResponse( GXWebGrid grid )
		{
			return grid.ToJavascriptSource( );
		}

		internal JObject Response( msglist messages )
		{
			return new JObject { ["attributes"] = attributes, ["props"] = props, ["hiddens"] = hiddens, ["grids"] = grids, ["messages"] = new JArray( messages.items ) };
		}
	}
}
