/*
 * Wraps a data-area page in a minimal HTML shell. webExecute runs the page's start event and
 * switches to AJAX mode when that event returns non-zero. Otherwise it dispatches the page's
 * events, stops if a redirect was issued, and then writes the head with inline styles, the form, a
 * header line with the application name and page caption, the page content and the closing tags.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
	public class appmasterpage : GXMasterPage
	{
		public appmasterpage( )
		{
			context = new GxContext( );
			IsMain = true;
		}

		public appmasterpage( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			createObjects();
			initialize();
			GXDataArea dataArea = getDataAreaObject( );
			// A non-zero result from the start event puts the request in AJAX mode, so none of the
			// HTML below is written.
			if ( dataArea.ExecuteStartEvent( ) != 0 )
			{
				setAjaxCallMode();
			}
			if ( ! isAjaxCallMode( ) )
			{
				dataArea.DispatchEvents( ) ;
				// After a redirect nothing more is written, so the response carries only the
				// redirect.
				if ( GxWebStd.gx_redirect( dataArea.context) )
				{
					return  ;
				}
				RenderHtmlHeaders( ) ;
				dataArea.RenderHtmlOpenForm( ) ;
				WB020( ) ;
				dataArea.RenderHtmlContent( ) ;
				dataArea.RenderHtmlCloseForm( ) ;
				context.WriteHtmlText( "</body>") ;
				context.WriteHtmlText( "</html>") ;
			}
		}

		protected void RenderHtmlHeaders( )
		{
			context.WriteHtmlText( "<!DOCTYPE html>") ;
			context.WriteHtmlText( "<html>") ;
			context.WriteHtmlText( "<head>") ;
			getDataAreaObject( ).RenderHtmlHeaders( ) ;
			context.WriteHtmlText( "<style>body{font-family:sans-serif;margin:1em}.MasterHeader{font-weight:bold;border-bottom:2px solid #8b0000;margin-bottom:1em}.ErrorViewer{color:#b00000}.MessageViewer{color:#006000}.Grid td,.Grid th{border:1px solid #ccc;padding:2px}</style>") ;
			context.WriteHtmlText( "</head>") ;
			context.WriteHtmlText( "<body>") ;
		}

		/* The page header: the application and the page's caption */
		protected void WB020( )
		{
			GXWebForm form = getDataAreaObject( ).GetForm( );
			context.WriteHtmlText( "<div class=\"MasterHeader\">PlanCapacitacion") ;
			// A page without a form shows only the application name in its header.
			if ( form != null )
			{
				// The caption is HTML-encoded, so a caption such as A<B appears as text instead of
				// markup.
				context.WriteHtmlText( " - "+System.Web.HttpUtility.HtmlEncode( form.Caption)) ;
			}
			context.WriteHtmlText( "</div>") ;
		}
	}
}
