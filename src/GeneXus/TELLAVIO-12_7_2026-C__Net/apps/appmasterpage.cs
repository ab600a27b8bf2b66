/*
 * Renders a page through its data area: a nonzero start event ends it, events are dispatched
 * unless already handled, and a status of 400 or more stops output before headers, form and
 * content are written and the document closed.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.Programs{
	public class appmasterpage : GXMasterPage
	{
		public appmasterpage( IGxContext context )
		{
			this.context = context;
		}

		public override void webExecute( )
		{
			if ( DataAreaObj.ExecuteStartEvent( ) != 0 )
			{
				return  ;
			}
			if ( DataAreaObj.context.wbHandled == 0 )
			{
				DataAreaObj.DispatchEvents( ) ;
			}
			if ( context.HttpContext.Response.StatusCode >= 400 )
			{
				return  ;
			}
			DataAreaObj.RenderHtmlHeaders( ) ;
			DataAreaObj.RenderHtmlOpenForm( ) ;
			DataAreaObj.RenderHtmlContent( ) ;
			DataAreaObj.RenderHtmlCloseForm( ) ;
			context.WriteHtmlTextNl( "</body>") ;
			context.WriteHtmlTextNl( "</html>") ;
		}

		public override void master_styles( )
		{
			/* The master page has no styles of its own: the data area's theme serves both. */
		}

	}

}
