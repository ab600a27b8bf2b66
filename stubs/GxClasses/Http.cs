// Stand-in for the GeneXus runtime (GxClasses): the page base classes, written from the calls of coescala.cs.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public abstract class GXMasterPage
	{
		public IGxContext context;
		protected GXDataArea DataAreaObj;

		public void setDataArea( GXDataArea dataArea, bool isSpa )
		{
			DataAreaObj = dataArea;
		}

		public abstract void master_styles( );
		public abstract void webExecute( );
	}

	public abstract class GXDataArea : IHttpHandler
	{
		public IGxContext context;
		protected bool IsMain;
		protected bool isStatic;
		protected GXMasterPage MasterPageObj;
		int nextPar;
		bool ajaxCallMode;
		readonly Dictionary<string, string> postValues = new Dictionary<string, string>( );
		readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>( );
		const string AjaxTokenName = "AJAX_SECURITY_TOKEN";

		GxContext ctx
		{
			get { return (GxContext)context; }
		}

		protected msglist GX_msglist
		{
			get { return context.GX_msglist; }
		}

		public bool IsReusable
		{
			get { return false; }
		}

		public void ProcessRequest( HttpContext httpContext )
		{
			ctx.HttpContext = httpContext;
			try
			{
				if ( ctx.pars.Count > 0 && ctx.pars[0] == "gxfullajaxEvt" )
					FullAjaxEvent( );
				else
					webExecute( );
			}
			finally
			{
				context.CloseConnections( );
			}
		}

		/* A full-ajax event runs the handler that the event's metadata names, and answers JSON. */
		void FullAjaxEvent( )
		{
			createObjects( );
			initialize( );
			InitializeDynEvents( );
			context.HttpContext.Response.ContentType = "application/json";
			if ( ! IsValidAjaxCall( true ) )
				return;
			string evt = cgiGet( "_EventName" );
			string metadata;
			if ( evt.Length < 2 || ! eventMetadata.TryGetValue( evt.Substring( 1 ).TrimEnd( '.' ), out metadata ) )
			{
				context.HttpContext.Response.StatusCode = 404;
				return;
			}
			dyncall( Regex.Match( metadata, "handler:'(\\w+)'" ).Groups[1].Value );
			enableOutput( );
			AddString( context.getJSONResponse( ) );
			cleanup( );
		}

		protected abstract void createObjects( );
		public abstract void webExecute( );
		public abstract void initialize( );
		public abstract void initialize_properties( );
		public abstract void cleanup( );
		public abstract void RenderHtmlHeaders( );
		public abstract void RenderHtmlOpenForm( );
		public abstract void RenderHtmlCloseForm( );
		public abstract void RenderHtmlContent( );
		public abstract short ExecuteStartEvent( );
		public abstract void DispatchEvents( );
		public abstract bool HasEnterEvent( );
		public abstract GXWebForm GetForm( );
		public abstract String GetSelfLink( );
		public abstract String GetPgmname( );
		public abstract String GetPgmdesc( );
		public abstract bool SupportAjaxEvent( );
		public abstract String AjaxOnSessionTimeout( );
		public abstract void InitializeDynEvents( );

		protected string GetNextPar( )
		{
			return nextPar < ctx.pars.Count ? ctx.pars[nextPar++] : "";
		}

		protected string GetPar( string name )
		{
			return context.HttpContext.Request.QueryString[name] ?? GetNextPar( );
		}

		/* A posted line break is read as one character, as the browser counts it against the field's maxlength. */
		protected string cgiGet( string name )
		{
			string value;
			if ( postValues.TryGetValue( name, out value ) )
				return value ?? "";
			return ( context.HttpContext.Request.Form[name] ?? "" ).Replace( "\r\n", "\n" );
		}

		protected void ChangePostValue( string name, string value )
		{
			postValues[name] = value;
		}

		protected void DeletePostValue( string name )
		{
			postValues[name] = null;
		}

		/* The client stand-in sends its ajax parameters in the clear. */
		protected string DecryptAjaxCall( string value )
		{
			return value;
		}

		/* A call from the client must carry the token that SendSecurityToken handed to its page. */
		protected bool IsValidAjaxCall( bool insideAjaxCall )
		{
			if ( ! insideAjaxCall )
				return true;
			string key = SessionKey( );
			string token = context.HttpContext.Request.Headers["GX-Ajax-Token"] ?? "";
			if ( key.Length > 0 && GXUtil.CheckEncryptedHash( AjaxTokenName, token, key ) )
				return true;
			context.HttpContext.Response.StatusCode = 403;
			return false;
		}

		string SessionKey( )
		{
			return Decrypt64( context.GetCookie( "GX_SESSION_ID" ), Crypto.GetServerKey( ) );
		}

		protected void setAjaxCallMode( )
		{
			ajaxCallMode = true;
			context.HttpContext.Response.ContentType = "application/json";
		}

		protected void setAjaxEventMode( )
		{
			setAjaxCallMode( );
		}

		protected bool isAjaxCallMode( )
		{
			return ajaxCallMode;
		}

		/* Runs the page's method of that name. */
		protected void dyncall( string method )
		{
			MethodInfo info = GetType( ).GetMethod( method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null );
			if ( info == null )
				context.HttpContext.Response.StatusCode = 404;
			else
				info.Invoke( this, null );
		}

		protected bool isJsOutputEnabled( )
		{
			return ctx.jsOutputEnabled;
		}

		protected void enableJsOutput( )
		{
			ctx.jsOutputEnabled = true;
		}

		protected void disableJsOutput( )
		{
			ctx.jsOutputEnabled = false;
		}

		protected void enableOutput( )
		{
			ctx.outputEnabled = true;
		}

		protected void disableOutput( )
		{
			ctx.outputEnabled = false;
		}

		protected bool isOutputEnabled( )
		{
			return ctx.outputEnabled;
		}

		protected void AddString( string text )
		{
			context.WriteHtmlText( text );
		}

		protected void flushBuffer( )
		{
			context.HttpContext.Response.Flush( );
		}

		protected void AssignAttri( string cmpContext, bool sendAjax, string name, string value )
		{
			context.httpAjaxContext.AssignAttri( cmpContext + name, value );
		}

		protected void AssignProp( string cmpContext, bool sendAjax, string control, string property, string value, bool send )
		{
			if ( send )
				context.httpAjaxContext.AssignProp( cmpContext + control, property, value );
		}

		protected string Encrypt64( string value, string key )
		{
			return Crypto.Encrypt64( value, key );
		}

		protected string Decrypt64( string value, string key )
		{
			return Crypto.Decrypt64( value, key );
		}

		protected string GetEncryptedHash( string value, string key )
		{
			return Crypto.Hash( value, key );
		}

		/* There is no SPA request to validate: isSpaRequest is false. */
		protected void ValidateSpaRequest( )
		{
		}

		/* Nothing is encrypted for the client (see DecryptAjaxCall), so it needs no key. */
		protected void SendAjaxEncryptionKey( )
		{
		}

		protected void SendSecurityToken( string prefix )
		{
			GxWebStd.gx_hidden_field( context, prefix + AjaxTokenName, GetEncryptedHash( AjaxTokenName, SessionKey( ) ) );
		}

		/* The page holds no web components, server commands or client state to send. */
		protected void SendComponentObjects( )
		{
		}

		protected void SendServerCommands( )
		{
		}

		protected void SendState( )
		{
		}

		protected void AddThemeStyleSheetFile( string folder, string file, string query )
		{
			context.WriteHtmlTextNl( "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + HttpUtility.HtmlAttributeEncode( folder + file + query ) + "\"/>" );
		}

		protected string GetCacheInvalidationToken( )
		{
			return GetType( ).Assembly.ManifestModule.ModuleVersionId.ToString( "N" );
		}

		protected string formatLink( string url )
		{
			return url;
		}

		protected void setEventMetadata( string evt, string metadata )
		{
			string before;
			eventMetadata.TryGetValue( evt, out before );
			eventMetadata[evt] = before + metadata;
		}
	}
}
