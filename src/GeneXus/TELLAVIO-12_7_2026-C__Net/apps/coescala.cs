using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Metadata;
using GeneXus.Encryption;

namespace GeneXus.Programs{
	/// <summary>
	/// Keeps all request state in fields. A-prefixed fields hold current attribute values,
	/// Z-prefixed fields hold the values as first read, used to detect concurrent changes, and
	/// n-prefixed booleans are null flags passed next to nullable values. The T002R arrays are
	/// one-element buffers that the data store provider fills on each cursor read. Fields ending in
	/// 135 belong to the scale header and fields ending in 136 belong to the grade-line grid.
	/// </summary>
	public class coescala : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		protected void INITENV( )
		{
		}

		/// <summary>
		/// Sets control defaults and then routes the request by its first URL parameter. Only the
		/// branch for a normal request and the two Ajax event branches fall through to the session,
		/// cookie and page setup that follows. The dynamic-call and new-row branches return early,
		/// and so does any branch whose Ajax validity check fails.
		/// </summary>
		protected void INITTRN( )
		{
			initialize_properties( ) ;
			entryPointCalled = false;
			// The raw first parameter is kept in gxfirstwebparm_bkp because DecryptAjaxCall may
			// replace it. The final else branch puts the raw value back so that later checks, such
			// as the "viewer" test in standaloneStartupServer, see what the caller sent.
			gxfirstwebparm = GetNextPar( );
			gxfirstwebparm_bkp = gxfirstwebparm;
			gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
			toggleJsOutput = isJsOutputEnabled( );
			// In single-page-app requests, JavaScript output is switched off while the request is
			// set up. It is switched back on further down only if toggleJsOutput shows it was on
			// before, so a caller that had it off keeps it off.
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			// A dynamic call hands the next parameter to dyncall and stops here, so no cookie,
			// form metadata or focus setup happens for it. An invalid call only sets GxWebError,
			// which webExecute checks before it invokes the master page.
			if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
			{
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
				}
				else
				{
					dyncall( GetNextPar( )) ;
				}
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
			{
				setAjaxEventMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
			{
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_"+"Gridcoescala_coe") == 0 )
			{
				nRC_GXsfl_18 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_18"), "."));
				nGXsfl_18_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_18_idx"), "."));
				sGXsfl_18_idx = GetPar( "sGXsfl_18_idx");
				Gx_BScreen = (short)(NumberUtil.Val( GetPar( "Gx_BScreen"), "."));
				Gx_mode = GetPar( "Mode");
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxnrGridcoescala_coe_newrow( ) ;
				return  ;
			}
			else
			{
				// An ordinary request is validated with the flag false, unlike the Ajax branches,
				// and restores the undecrypted first parameter.
				if ( ! IsValidAjaxCall( false) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = gxfirstwebparm_bkp;
			}
			if ( toggleJsOutput )
			{
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// If the browser has no GX_SESSION_ID cookie, one is created that holds the encryption
			// key encrypted with the server key. GXKey is then taken from the cookie and later
			// used to sign and verify the hsh hidden field.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
			}
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_web_controls( ) ;
			if ( toggleJsOutput )
			{
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// The generator and description meta tags are added only for full page loads, since
			// single-page-app responses do not send a new head section.
			if ( ! context.isSpaRequest( ) )
			{
				if ( context.ExposeMetadata( ) )
				{
					Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
				}
				Form.Meta.addItem("description", "Escala de grados de competencias", 0) ;
			}
			context.wjLoc = "";
			context.nUserReturn = 0;
			context.wbHandled = 0;
			// On a full page the cursor starts in the scale name field. Ajax responses leave the
			// client's focus alone unless a handler sets GX_FocusControl later.
			if ( ! context.isAjaxRequest( ) )
			{
				GX_FocusControl = edtCoENom_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			wbErr = false;
			context.SetDefaultTheme("FennovanCarmine");
			// Without browser local storage the current URL is pushed on the server-side stack
			// instead.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

		/// <summary>
		/// Standalone entry point. It builds its own context, loads the data stores and marks the
		/// instance as main, so cleanup closes the database connections at the end of the request.
		/// </summary>
		public coescala( )
		{
			context = new GxContext( ) ;
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Embedded entry point that shares the caller's context and data stores. IsMain is false,
		/// so cleanup leaves the connections open for the caller.
		/// </summary>
		public coescala( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}
		public void execute( )
		{
			execute_int();
		}
		private void execute_int( )
		{
			isStatic = false;
			webExecute();
		}
		protected override void createObjects( )
		{
			chkCoENA=new GXCheckbox();
		}
		/// <summary>
		/// Creates controls and initializes fields only while initialized is 0, then runs INITTRN.
		/// The master page is invoked only when INITTRN raised no web error and the request is not
		/// a dynamic call. cleanup runs in every case, so buffered output is flushed and cursors
		/// are closed even after an error.
		/// </summary>
		public override void webExecute()
		{
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			INITENV();
			INITTRN();
			if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
			{
				// The master page receives a fresh context that shares this request's handle, data
				// stores and HTTP context. It hosts this page as its data area and calls back into
				// RenderHtmlHeaders, RenderHtmlOpenForm, RenderHtmlContent and
				// RenderHtmlCloseForm.
				MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// For Ajax requests the response body is either the collected JSON or, when a
				// handler asked for a redirect, the headers plus a redirect to context.wjLoc with
				// the pending Ajax commands.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					if ( ! context.isAjaxRequest( ) )
					{
						context.GX_webresponse.AppendHeader("Cache-Control", "no-store") ;
					}
					if ( ! context.WillRedirect( ) )
					{
						AddString( context.getJSONResponse( )) ;
					}
					else
					{
						if ( context.isAjaxRequest( ) )
						{
							disableOutput();
						}
						RenderHtmlHeaders( ) ;
						context.Redirect( context.wjLoc );
						context.DispatchAjaxCommands( );
					}
				}
			}
			cleanup();
		}

		protected void fix_multi_value_controls( )
		{
		}

		/// <summary>
		/// Draws the form body unless a redirect is already pending, in which case nothing is
		/// drawn.
		/// </summary>
		protected void Draw( )
		{
			if ( context.isAjaxRequest( ) )
			{
				disableOutput();
			}
			if ( ! GxWebStd.gx_redirect( context) )
			{
				disable_std_buttons( ) ;
				enableDisable( ) ;
				set_caption( ) ;
				/* Form Start  */
				DrawControls( ) ;
				fix_multi_value_controls( ) ;
			}
		}

		/// <summary>
		/// Writes the layout tables, the header fields, the grade-line grid, the buttons and the
		/// message list. The grid rows depend on nKeyPressed. After an Enter with no error (1) the
		/// stored lines are reloaded. For values 3 or 4, or an Enter with errors, the posted rows
		/// are echoed back so the user's edits survive. In every other case, including the first
		/// load, stored lines are read for the current key. Blank rows for new entries always
		/// follow.
		/// </summary>
		protected void DrawControls( )
		{
			/* Table start */
			sStyleString = "";
			GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
			context.WriteHtmlText( "<tbody>") ;
			context.WriteHtmlText( "<tr style=\""+CSSHelper.Prettify( "vertical-align:top")+"\" class='Table'>") ;
			context.WriteHtmlText( "<td style=\""+CSSHelper.Prettify( "vertical-align:top")+"\" class='Table'>") ;
			/* Table start */
			sStyleString = "";
			GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
			context.WriteHtmlText( "<tbody>") ;
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td class='Table'>") ;
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTextblockcoenom_Internalname, "Nombre de la escala", "", "", lblTextblockcoenom_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "LabelBlack", 0, "", 1, 1, 0, (short)(0), "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "<td style=\""+CSSHelper.Prettify( "vertical-align:top")+"\" class='Table'>") ;
			TempTags = "  onfocus=\"gx.evt.onfocus(this, 10,''"+",false,''"+",0)\"";
			/* Single line edit */
			GxWebStd.gx_single_line_edit( context, edtCoENom_Internalname, StringUtil.RTrim( A1134CoENom), StringUtil.RTrim( context.localUtil.Format( A1134CoENom, "")), TempTags+" onchange=\";gx.evt.onchange(this, event)\""+"  onblur=\";gx.evt.onblur(this,10);\"", "'"+""+"'"+",false,"+"'"+""+"'", "", "", "", "", edtCoENom_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtCoENom_Enabled, 0, "text", "", 30, "chr", 1, "row", 30, (short)0, (short)0, 0, (short)1, (short)(-1), (short)(-1), true, "", "left", true, "", "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td style=\""+CSSHelper.Prettify( "vertical-align:top")+"\" class='Table'>") ;
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTextblockcoedes_Internalname, "Comentarios", "", "", lblTextblockcoedes_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "LabelBlack", 0, "", 1, 1, 0, (short)(0), "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "<td class='Table'>") ;
			TempTags = "  onfocus=\"gx.evt.onfocus(this, 15,''"+",false,''"+",0)\"";
			ClassString = "Attribute";
			StyleString = "";
			ClassString = "Attribute";
			StyleString = "";
			/* Multiple line edit */
			GxWebStd.gx_html_textarea( context, edtCoEComenta_Internalname, StringUtil.RTrim( A1135CoEComenta), "", TempTags+" onchange=\";gx.evt.onchange(this, event)\""+"  onblur=\";gx.evt.onblur(this,15);\"", (short)0, 1, edtCoEComenta_Enabled, 0, 80, "chr", 7, "row", StyleString, ClassString, "", "", "500", -1, 0, "", "", (short)(-1), true, "", "'"+""+"'"+",false,"+"'"+""+"'", 0, "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			/* Grid start */
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td colspan=\"2\"  class='Table'>") ;
			context.WriteHtmlText( "<br/>") ;
			// Grid-wide settings are added to the container object, which is later serialized into
			// the Gridcoescala_coeContainerData hidden fields rather than written as HTML.
			Gridcoescala_coeContainer.AddObjectProperty("GridName", "Gridcoescala_coe");
			Gridcoescala_coeContainer.AddObjectProperty("Header", subGridcoescala_coe_Header);
			Gridcoescala_coeContainer.AddObjectProperty("Class", "Grid");
			Gridcoescala_coeContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Backcolorstyle), 1, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Sortable), 1, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("CmpContext", "");
			Gridcoescala_coeContainer.AddObjectProperty("InMasterPage", "false");
			// Column templates are declared in the same order as SendRow2R136 adds cells: line
			// number, grade, clarification, S/N flag, score. Reordering one list without the other
			// misaligns the client grid.
			Gridcoescala_coeColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
			Gridcoescala_coeColumn.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1374CoEId1), 2, 0, ".", "")));
			Gridcoescala_coeColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEId1_Enabled), 5, 0, ".", "")));
			Gridcoescala_coeContainer.AddColumnProperties(Gridcoescala_coeColumn);
			Gridcoescala_coeColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
			Gridcoescala_coeColumn.AddObjectProperty("Value", StringUtil.RTrim( A1382CoEGrado));
			Gridcoescala_coeColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEGrado_Enabled), 5, 0, ".", "")));
			Gridcoescala_coeContainer.AddColumnProperties(Gridcoescala_coeColumn);
			Gridcoescala_coeColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
			Gridcoescala_coeColumn.AddObjectProperty("Value", StringUtil.RTrim( A1383CoEAclarac));
			Gridcoescala_coeColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEAclarac_Enabled), 5, 0, ".", "")));
			Gridcoescala_coeContainer.AddColumnProperties(Gridcoescala_coeColumn);
			Gridcoescala_coeColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
			Gridcoescala_coeColumn.AddObjectProperty("Value", StringUtil.RTrim( A1138CoENA));
			Gridcoescala_coeColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(chkCoENA.Enabled), 5, 0, ".", "")));
			Gridcoescala_coeContainer.AddColumnProperties(Gridcoescala_coeColumn);
			Gridcoescala_coeColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
			Gridcoescala_coeColumn.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1384CoEPuntaje), 3, 0, ".", "")));
			Gridcoescala_coeColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEPuntaje_Enabled), 5, 0, ".", "")));
			Gridcoescala_coeContainer.AddColumnProperties(Gridcoescala_coeColumn);
			Gridcoescala_coeContainer.AddObjectProperty("Selectedindex", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Selectedindex), 4, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Allowselection", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Allowselection), 1, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Selectioncolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Selectioncolor), 9, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Allowhover", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Allowhovering), 1, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Hovercolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Hoveringcolor), 9, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Allowcollapsing", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Allowcollapsing), 1, 0, ".", "")));
			Gridcoescala_coeContainer.AddObjectProperty("Collapsed", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridcoescala_coe_Collapsed), 1, 0, ".", "")));
			// The row counter restarts at 0 because AddRow2R136 and ReadRow2R136 increment it
			// before use, so the first row gets suffix 0001.
			nGXsfl_18_idx = 0;
			// After a successful Enter the grid must show what is now stored, so stored lines are
			// rescanned. Insert mode has no stored lines to show, so the scan is skipped.
			if ( ( nKeyPressed == 1 ) && ( AnyError == 0 ) )
			{
				nBlankRcdCount136 = 5;
				if ( ! IsIns( ) )
				{
					/* Display confirmed (stored) records */
					nRcdExists_136 = 1;
					ScanStart2R136( ) ;
					// Each line found by the scan is read in full by key, which also sets its Z
					// values and disables its cells in display or delete mode, and is then added
					// as the next grid row.
					while ( RcdFound136 != 0 )
					{
						init_level_properties136( ) ;
						getByPrimaryKey2R136( ) ;
						AddRow2R136( ) ;
						ScanNext2R136( ) ;
					}
					ScanEnd2R136( ) ;
					nBlankRcdCount136 = 5;
				}
			}
			else if ( ( nKeyPressed == 3 ) || ( nKeyPressed == 4 ) || ( ( nKeyPressed == 1 ) && ( AnyError != 0 ) ) )
			{
				/* Save or Cancel pressed */
				standaloneNotModal2R136( ) ;
				standaloneModal2R136( ) ;
				sMode136 = Gx_mode;
				// nRC_GXsfl_18 is the row count posted in the hidden field of the same name, which
				// SendCloseFormHiddens filled with the number of rows last rendered. ReadRow2R136
				// advances nGXsfl_18_idx, so the loop ends after that many rows.
				while ( nGXsfl_18_idx < nRC_GXsfl_18 )
				{
					// While this flag is true, the row helpers pass false as the last AssignProp
					// argument for cell properties.
					bGXsfl_18_Refreshing = true;
					ReadRow2R136( ) ;
					edtCoEId1_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEID1_"+sGXsfl_18_idx+"Enabled"), ",", "."));
					AssignProp("", false, edtCoEId1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEId1_Enabled), 5, 0), !bGXsfl_18_Refreshing);
					edtCoEGrado_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEGRADO_"+sGXsfl_18_idx+"Enabled"), ",", "."));
					AssignProp("", false, edtCoEGrado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEGrado_Enabled), 5, 0), !bGXsfl_18_Refreshing);
					edtCoEAclarac_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEACLARAC_"+sGXsfl_18_idx+"Enabled"), ",", "."));
					AssignProp("", false, edtCoEAclarac_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEAclarac_Enabled), 5, 0), !bGXsfl_18_Refreshing);
					chkCoENA.Enabled = (int)(context.localUtil.CToN( cgiGet( "COENA_"+sGXsfl_18_idx+"Enabled"), ",", "."));
					AssignProp("", false, chkCoENA_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkCoENA.Enabled), 5, 0), !bGXsfl_18_Refreshing);
					edtCoEPuntaje_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEPUNTAJE_"+sGXsfl_18_idx+"Enabled"), ",", "."));
					AssignProp("", false, edtCoEPuntaje_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEPuntaje_Enabled), 5, 0), !bGXsfl_18_Refreshing);
					// A row that was never stored is put in insert mode so standaloneModal2R136
					// re-enables its line-number cell. The mode saved in sMode136 is restored
					// after the loop.
					if ( ( nRcdExists_136 == 0 ) && ! IsIns( ) )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						standaloneModal2R136( ) ;
					}
					// SendRow2R136 is used instead of AddRow2R136 because ReadRow2R136 already
					// advanced the index and set the control names for this row.
					SendRow2R136( ) ;
					bGXsfl_18_Refreshing = false;
				}
				Gx_mode = sMode136;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				/* Get or get-alike key processing. */
				nBlankRcdCount136 = 5;
				nRcdExists_136 = 1;
				if ( ! IsIns( ) )
				{
					ScanStart2R136( ) ;
					while ( RcdFound136 != 0 )
					{
						// The next row's suffix and control names are computed before the line is
						// read, so the property assignments made while reading target this row's
						// controls. For example, with nGXsfl_18_idx at 2 the suffix becomes
						// "0003".
						sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx+1), 4, 0), 4, "0");
						SubsflControlProps_18136( ) ;
						init_level_properties136( ) ;
						standaloneNotModal2R136( ) ;
						getByPrimaryKey2R136( ) ;
						standaloneModal2R136( ) ;
						AddRow2R136( ) ;
						ScanNext2R136( ) ;
					}
					ScanEnd2R136( ) ;
				}
			}
			/* Initialize fields for 'new' records and send them. */
			sMode136 = Gx_mode;
			Gx_mode = "INS";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			// The blank rows continue numbering after the last data row. For example, three stored
			// lines leave nGXsfl_18_idx at 3, so the first blank row gets suffix 0004.
			sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx+1), 4, 0), 4, "0");
			SubsflControlProps_18136( ) ;
			InitAll2R136( ) ;
			init_level_properties136( ) ;
			// Blank rows go out with their existence, modified and deleted flags at 0.
			// ProcessNestedLevel2R136 ignores such rows unless the browser sets their nIsMod flag
			// to 1 when a cell changes.
			nRcdExists_136 = 0;
			nIsMod_136 = 0;
			nRcdDeleted_136 = 0;
			// The number of blank rows is the user extra count plus nBlankRcdCount136. The other
			// two branches set that count to 5, so with no extra count five blank rows follow, for
			// example rows 0004 to 0008 after three stored lines. The branch that echoes posted
			// rows does not set it here, so it keeps its current field value.
			nBlankRcdCount136 = (short)(nBlankRcdUsr136+nBlankRcdCount136);
			fRowAdded = 0;
			while ( nBlankRcdCount136 > 0 )
			{
				standaloneNotModal2R136( ) ;
				standaloneModal2R136( ) ;
				AddRow2R136( ) ;
				// With nKeyPressed 4, focus moves to the line-number cell of the first blank row.
				// fRowAdded makes sure only the first one is chosen.
				if ( ( nKeyPressed == 4 ) && ( fRowAdded == 0 ) )
				{
					fRowAdded = 1;
					GX_FocusControl = edtCoEId1_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
				nBlankRcdCount136 = (short)(nBlankRcdCount136-1);
			}
			Gx_mode = sMode136;
			AssignAttri("", false, "Gx_mode", Gx_mode);
			sStyleString = "";
			// The grid is drawn on the client from the container data; the server writes only an
			// empty placeholder div with the id the client looks for.
			context.WriteHtmlText( "<div id=\""+"Gridcoescala_coeContainerDiv"+"\" "+sStyleString+">"+"</div>") ;
			context.httpAjaxContext.ajax_rsp_assign_grid("_Gridcoescala_coe", Gridcoescala_coeContainer);
			// A full page gets the whole grid definition as JavaScript source. Ajax and
			// single-page-app responses get only the row values, because the client already holds
			// the grid definition. Both kinds get the values field, written either through the
			// helper or as a raw input.
			if ( ! context.isAjaxRequest( ) && ! context.isSpaRequest( ) )
			{
				GxWebStd.gx_hidden_field( context, "Gridcoescala_coeContainerData", Gridcoescala_coeContainer.ToJavascriptSource());
			}
			if ( ( context.isAjaxRequest( ) || context.isSpaRequest( ) ) )
			{
				GxWebStd.gx_hidden_field( context, "Gridcoescala_coeContainerDataV", Gridcoescala_coeContainer.GridValuesHidden());
			}
			else
			{
				context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"Gridcoescala_coeContainerDataV"+"\" value='"+Gridcoescala_coeContainer.GridValuesHidden()+"'/>") ;
			}
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "</tbody>") ;
			context.WriteHtmlText( "</table>") ;
			/* End of table */
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			/* Grid end */
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td class='Table'>") ;
			/* Table start */
			sStyleString = "";
			GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table100x100", 0, "", "", 1, 2, sStyleString, "", "", 0);
			context.WriteHtmlText( "<tbody>") ;
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td class='Table'>") ;
			/* Button */
			TempTags = "  onfocus=\"gx.evt.onfocus(this, 29,''"+",false,''"+",0)\"";
			ClassString = "SpecialButtons";
			StyleString = "";
			// The Enter button raises the event text "EENTER." on the client, which Process splits
			// into the type E, the name ENTER and a trailing dot, and then sends to btn_enter. The
			// button's enabled state follows bttBtn_enter_Enabled, which standaloneModal clears in
			// display mode.
			GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "", "Confirmar", bttBtn_enter_Jsonclick, 5, "Confirmar", "", StyleString, ClassString, bttBtn_enter_Visible, bttBtn_enter_Enabled, "standard", "'"+""+"'"+",false,"+"'"+"EENTER."+"'", TempTags, "", context.GetButtonType( ), "HLP_CoEscala.htm");
			context.WriteHtmlText( "&nbsp;") ;
			/* Button */
			TempTags = "  onfocus=\"gx.evt.onfocus(this, 30,''"+",false,''"+",0)\"";
			ClassString = "SpecialButtons";
			StyleString = "";
			GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "", "Cancelar", bttBtn_cancel_Jsonclick, 1, "Cancelar", "", StyleString, ClassString, bttBtn_cancel_Visible, 1, "standard", "'"+""+"'"+",false,"+"'"+"ECANCEL."+"'", TempTags, "", context.GetButtonType( ), "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "<td data-align=\"right\"  style=\""+CSSHelper.Prettify( "text-align:-khtml-right;text-align:-moz-right;text-align:-webkit-right")+"\" class=''>") ;
			/* Button */
			TempTags = "  onfocus=\"gx.evt.onfocus(this, 32,''"+",false,''"+",0)\"";
			ClassString = "SpecialButtons";
			StyleString = "";
			GxWebStd.gx_button_ctrl( context, bttBtn_help_Internalname, "", "Ayuda", bttBtn_help_Jsonclick, 3, "Ayuda", "", StyleString, ClassString, bttBtn_help_Visible, 1, "standard", "'"+""+"'"+",false,"+"'"+"EHELP."+"'", TempTags, "", 2, "HLP_CoEscala.htm");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "</tbody>") ;
			context.WriteHtmlText( "</table>") ;
			/* End of table */
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td class='Table'>") ;
			/* User Defined Control */
			ClassString = "ErrorViewer";
			StyleString = "";
			// Shows the accumulated messages, such as validation errors and the success text from
			// AfterTrn, in the configured display mode.
			GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, StyleString, ClassString, "", "false");
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "<tr class='Table'>") ;
			context.WriteHtmlText( "<td style=\""+CSSHelper.Prettify( "height:20px")+"\" class='Table'>") ;
			context.WriteHtmlText( "</td>") ;
			context.WriteHtmlText( "</tr>") ;
			context.WriteHtmlText( "</tbody>") ;
			context.WriteHtmlText( "</table>") ;
			/* End of table */
		}

		protected void UserMain( )
		{
			standaloneStartup( ) ;
		}

		/// <summary>
		/// Handler for the ENTER Ajax event, as registered in InitializeDynEvents. It runs the
		/// whole cycle in one call: request setup, posted-state reading and event dispatch,
		/// drawing, and the closing hidden fields that the next post needs.
		/// </summary>
		protected void UserMainFullajax( )
		{
			INITENV();
			INITTRN();
			UserMain();
			Draw();
			SendCloseFormHiddens( ) ;
		}

		/// <summary>
		/// Order matters here: standaloneStartupServer must restore the posted state and check the
		/// integrity hash before Process runs an event that reads that state.
		/// </summary>
		protected void standaloneStartup( )
		{
			standaloneStartupServer( ) ;
			disable_std_buttons( ) ;
			enableDisable( ) ;
			Process();
		}

		/// <summary>
		/// On POST, restores the state that SendCloseFormHiddens wrote on the previous response and
		/// verifies the signed key. On GET, starts either in display mode for a given key or in
		/// insert mode.
		/// </summary>
		protected void standaloneStartupServer( )
		{
			context.wbGlbDoneStart = 1;
			assign_properties_default( ) ;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				// The Z values are the header values as last read from the database.
				// CheckOptimisticConcurrency2R135 compares them with the locked row to find out
				// whether someone else changed it in between.
				Z1373CoEId = (short)(context.localUtil.CToN( cgiGet( "Z1373CoEId"), ",", "."));
				Z1134CoENom = cgiGet( "Z1134CoENom");
				Z1135CoEComenta = cgiGet( "Z1135CoEComenta");
				IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ",", "."));
				IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ",", "."));
				Gx_mode = cgiGet( "Mode");
				nRC_GXsfl_18 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_18"), ",", "."));
				// The scale key comes only from the hidden COEID field, not from an editable
				// input, which is why it is covered by the hsh signature below.
				A1373CoEId = (short)(context.localUtil.CToN( cgiGet( "COEID"), ",", "."));
				n1373CoEId = false;
				A1385CoECanGrad = (short)(context.localUtil.CToN( cgiGet( "COECANGRAD"), ",", "."));
				n1385CoECanGrad = false;
				A1136CoECanNA = (short)(context.localUtil.CToN( cgiGet( "COECANNA"), ",", "."));
				n1136CoECanNA = false;
				Gx_BScreen = (short)(context.localUtil.CToN( cgiGet( "vGXBSCREEN"), ",", "."));
				A1134CoENom = cgiGet( edtCoENom_Internalname);
				AssignAttri("", false, "A1134CoENom", A1134CoENom);
				A1135CoEComenta = cgiGet( edtCoEComenta_Internalname);
				AssignAttri("", false, "A1135CoEComenta", A1135CoEComenta);
				// The expected hash is rebuilt from the salt text and the key formatted with
				// picture ZZZ9, and compared with the posted hsh using the session key.
				// send_integrity_footer_hashes builds it the same way, so the two must stay in
				// step. On a mismatch the response becomes 403 and AnyError is set, which makes
				// the write steps guarded by AnyError skip their database work.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				forbiddenHiddens = new GXProperties();
				forbiddenHiddens.Add("hshsalt", "hshCoEscala");
				forbiddenHiddens.Add("CoEId", context.localUtil.Format( (decimal)(A1373CoEId), "ZZZ9"));
				hsh = cgiGet( "hsh");
				if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
				{
					GXUtil.WriteLogError("coescala:[ SecurityCheckFailed (403 Forbidden) value for]"+forbiddenHiddens.ToJSonString());
					GxWebError = 1;
					context.HttpContext.Response.StatusDescription = 403.ToString();
					context.HttpContext.Response.StatusCode = 403;
					context.WriteHtmlText( "<title>403 Forbidden</title>");
					context.WriteHtmlText( "<h1>403 Forbidden</h1>");
					context.WriteHtmlText( "<p /><hr />");
					GXUtil.WriteLog("send_http_error_code " + 403.ToString());
					AnyError = 1;
				}
				else
				{
					standaloneNotModal( ) ;
				}
			}
			else
			{
				standaloneNotModal( ) ;
				// A GET with first parameter "viewer" loads the scale given by the CoEId parameter
				// in display mode and disables editing. Any other GET opens an empty form in
				// insert mode.
				if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") == 0 )
				{
					Gx_mode = "DSP";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					A1373CoEId = (short)(NumberUtil.Val( GetPar( "CoEId"), "."));
					n1373CoEId = false;
					AssignAttri("", false, "A1373CoEId", StringUtil.LTrimStr( (decimal)(A1373CoEId), 4, 0));
					getEqualNoModal( ) ;
					Gx_mode = "DSP";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					disable_std_buttons_dsp( ) ;
					standaloneModal( ) ;
				}
				else
				{
					Gx_mode = "INS";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					standaloneModal( ) ;
				}
			}
		}

		/// <summary>
		/// Reads the event name posted in _EventName. The first character is the event type, and
		/// type M events are ignored. For type E, a trailing dot marks a named event, of which only
		/// ENTER (save) and LSCR (load by key) are handled here. For example, "EENTER." becomes
		/// type E, then "ENTER." and finally ENTER. Without the dot, the last four characters are
		/// split off into sEvtType and nothing is dispatched.
		/// </summary>
		protected void Process( )
		{
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				sEvt = cgiGet( "_EventName");
				EvtGridId = cgiGet( "_EventGridId");
				EvtRowId = cgiGet( "_EventRowId");
				if ( StringUtil.Len( sEvt) > 0 )
				{
					sEvtType = StringUtil.Left( sEvt, 1);
					sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
					if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
					{
						if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
						{
							sEvtType = StringUtil.Right( sEvt, 1);
							if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
							{
								sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
								if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
								{
									context.wbHandled = 1;
									btn_enter( ) ;
								}
								else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
								{
									context.wbHandled = 1;
									AfterKeyLoadScreen( ) ;
								}
							}
							else
							{
								sEvtType = StringUtil.Right( sEvt, 4);
								sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
							}
						}
						// Any event not of type M is marked handled, even when no branch above
						// matched it.
						context.wbHandled = 1;
					}
				}
			}
		}

		/// <summary>
		/// Runs after a save attempt. When EndLevel2R135 committed (trnEnded is 1), it shows the
		/// stored success message and resets the controls for the current mode. In insert mode it
		/// also clears every field so the next scale can be typed. endTrnMsgTxt is cleared in every
		/// case, so a second call after the same save adds nothing.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
				{
					GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
				}
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( IsIns( ) )
				{
					/* Clear variables for new insertion. */
					InitAll2R135( ) ;
					standaloneNotModal( ) ;
					standaloneModal( ) ;
				}
			}
			endTrnMsgTxt = "";
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GxContentInfo GetContentInfo( )
		{
			return (GxContentInfo)(null) ;
		}

		protected void disable_std_buttons( )
		{
		}

		/// <summary>
		/// In display mode the Enter button is hidden as well as disabled, and the name and comment
		/// fields are always made read-only.
		/// </summary>
		protected void disable_std_buttons_dsp( )
		{
			if ( IsDsp( ) )
			{
				bttBtn_enter_Visible = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Visible), 5, 0), true);
			}
			DisableAttributes2R135( ) ;
		}

		/// <summary>
		/// Adds a confirmation prompt only after CONFIRM_2R136 set IsConfirmed and there were no
		/// errors. The delete prompt is chosen when the mode is DLT.
		/// </summary>
		protected void set_caption( )
		{
			if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
			{
				if ( IsDlt( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_confdelete", ""), 0, "", true);
				}
				else
				{
					GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", ""), 0, "", true);
				}
			}
		}

		/// <summary>
		/// Validates the posted grid rows without writing them. For each row that exists or was
		/// modified it checks the key against the database and runs the insert, delete or update
		/// checks, setting IsConfirmed when they pass. It then rewrites the post values for
		/// re-rendering, stages the old values under ZT_ names, and recounts the lines and
		/// S-flagged lines of the current scale.
		/// </summary>
		protected void CONFIRM_2R136( )
		{
			nGXsfl_18_idx = 0;
			while ( nGXsfl_18_idx < nRC_GXsfl_18 )
			{
				ReadRow2R136( ) ;
				// Blank rows the user never touched carry both flags as 0 and are skipped, so they
				// are never validated or stored.
				if ( ( nRcdExists_136 != 0 ) || ( nIsMod_136 != 0 ) )
				{
					GetKey2R136( ) ;
					// A row not yet stored and not marked deleted is a new line. Its number must
					// not already exist under this scale, or a DuplicatePrimaryKey error is raised
					// on that row's line-number cell.
					if ( ( nRcdExists_136 == 0 ) && ( nRcdDeleted_136 == 0 ) )
					{
						if ( RcdFound136 == 0 )
						{
							Gx_mode = "INS";
							AssignAttri("", false, "Gx_mode", Gx_mode);
							BeforeValidate2R136( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable2R136( ) ;
								CloseExtendedTableCursors2R136( ) ;
								if ( AnyError == 0 )
								{
									IsConfirmed = 1;
									AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
								}
							}
						}
						else
						{
							GXCCtl = "COEID1_" + sGXsfl_18_idx;
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, GXCCtl);
							AnyError = 1;
							GX_FocusControl = edtCoEId1_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
					else
					{
						// A row that should exist is deleted if marked so, or otherwise checked as
						// an update if modified. If it is missing from the database and not marked
						// deleted, the row is reported as deleted by someone else.
						if ( RcdFound136 != 0 )
						{
							if ( nRcdDeleted_136 != 0 )
							{
								Gx_mode = "DLT";
								AssignAttri("", false, "Gx_mode", Gx_mode);
								getByPrimaryKey2R136( ) ;
								Load2R136( ) ;
								BeforeValidate2R136( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls2R136( ) ;
								}
							}
							else
							{
								if ( nIsMod_136 != 0 )
								{
									Gx_mode = "UPD";
									AssignAttri("", false, "Gx_mode", Gx_mode);
									BeforeValidate2R136( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable2R136( ) ;
										CloseExtendedTableCursors2R136( ) ;
										if ( AnyError == 0 )
										{
											IsConfirmed = 1;
											AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
										}
									}
								}
							}
						}
						else
						{
							if ( nRcdDeleted_136 == 0 )
							{
								GXCCtl = "COEID1_" + sGXsfl_18_idx;
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, GXCCtl);
								AnyError = 1;
								GX_FocusControl = edtCoEId1_Internalname;
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
				// The row's current values are written back into the post collection so a
				// re-render shows them. The S/N flag is normalized so that anything other than "N"
				// becomes "S".
				ChangePostValue( edtCoEId1_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1374CoEId1), 2, 0, ",", ""))) ;
				ChangePostValue( edtCoEGrado_Internalname, StringUtil.RTrim( A1382CoEGrado)) ;
				ChangePostValue( edtCoEAclarac_Internalname, StringUtil.RTrim( A1383CoEAclarac)) ;
				ChangePostValue( chkCoENA_Internalname, ((StringUtil.StrCmp(A1138CoENA, "N")==0) ? "N" : "S")) ;
				ChangePostValue( edtCoEPuntaje_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1384CoEPuntaje), 3, 0, ",", ""))) ;
				// Old values are staged under ZT_ names instead of overwriting the Z fields, so a
				// failed save keeps the original baseline. ConfirmValues2R0 moves them into the Z
				// fields only after a commit.
				ChangePostValue( "ZT_"+"Z1374CoEId1_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1374CoEId1), 2, 0, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z1138CoENA_"+sGXsfl_18_idx, StringUtil.RTrim( Z1138CoENA)) ;
				ChangePostValue( "ZT_"+"Z1382CoEGrado_"+sGXsfl_18_idx, StringUtil.RTrim( Z1382CoEGrado)) ;
				ChangePostValue( "ZT_"+"Z1383CoEAclarac_"+sGXsfl_18_idx, StringUtil.RTrim( Z1383CoEAclarac)) ;
				ChangePostValue( "ZT_"+"Z1384CoEPuntaje_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1384CoEPuntaje), 3, 0, ",", ""))) ;
				ChangePostValue( "nRcdDeleted_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_136), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdExists_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_136), 4, 0, ",", ""))) ;
				ChangePostValue( "nIsMod_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_136), 4, 0, ",", ""))) ;
				if ( nIsMod_136 != 0 )
				{
					ChangePostValue( "COEID1_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEId1_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEGRADO_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEGrado_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEACLARAC_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEAclarac_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COENA_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(chkCoENA.Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEPUNTAJE_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEPuntaje_Enabled), 5, 0, ".", ""))) ;
				}
			}
			/* Start of After( level) rules */
			/* Using cursor T002R5 */
			pr_default.execute(2, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(2) != 101) )
			{
				A1385CoECanGrad = T002R5_A1385CoECanGrad[0];
				n1385CoECanGrad = T002R5_n1385CoECanGrad[0];
			}
			else
			{
				A1385CoECanGrad = 0;
				n1385CoECanGrad = false;
				AssignAttri("", false, "A1385CoECanGrad", StringUtil.LTrimStr( (decimal)(A1385CoECanGrad), 2, 0));
			}
			/* Using cursor T002R7 */
			pr_default.execute(3, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				A1136CoECanNA = T002R7_A1136CoECanNA[0];
				n1136CoECanNA = T002R7_n1136CoECanNA[0];
			}
			else
			{
				A1136CoECanNA = 0;
				n1136CoECanNA = false;
				AssignAttri("", false, "A1136CoECanNA", StringUtil.LTrimStr( (decimal)(A1136CoECanNA), 2, 0));
			}
			/* End of After( level) rules */
		}

		protected void ResetCaption2R0( )
		{
		}

		/// <summary>
		/// Sets the header's Z baseline. Code 2 or 0 takes the old values from the T002R9 read
		/// buffer when not inserting, and from the current values when inserting. Code -2 copies
		/// every current value, including the key and both counts, after Load2R135 has read the
		/// row.
		/// </summary>
		protected void ZM2R135( short GX_JID )
		{
			if ( ( GX_JID == 2 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					Z1134CoENom = T002R9_A1134CoENom[0];
					Z1135CoEComenta = T002R9_A1135CoEComenta[0];
				}
				else
				{
					Z1134CoENom = A1134CoENom;
					Z1135CoEComenta = A1135CoEComenta;
				}
			}
			if ( GX_JID == -2 )
			{
				Z1373CoEId = A1373CoEId;
				Z1134CoENom = A1134CoENom;
				Z1135CoEComenta = A1135CoEComenta;
				Z1385CoECanGrad = A1385CoECanGrad;
				Z1136CoECanNA = A1136CoECanNA;
			}
		}

		/// <summary>
		/// Resets Gx_BScreen to 0. CheckExtendedTable2R135 and CheckExtendedTable2R136 set it to 1,
		/// and standaloneModal2R136 applies its S/N default only while it is 0.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
		}

		/// <summary>
		/// The Enter button is enabled in every mode except display (DSP).
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				bttBtn_enter_Enabled = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
			else
			{
				bttBtn_enter_Enabled = 1;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
		}

		/// <summary>
		/// Reads the header with both line counts through cursor 6 and sets RcdFound135 only when a
		/// row comes back; it never clears it. After a successful read it copies every value into
		/// the Z fields.
		/// </summary>
		protected void Load2R135( )
		{
			/* Using cursor T002R12 */
			pr_default.execute(6, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(6) != 101) )
			{
				RcdFound135 = 1;
				A1134CoENom = T002R12_A1134CoENom[0];
				AssignAttri("", false, "A1134CoENom", A1134CoENom);
				A1135CoEComenta = T002R12_A1135CoEComenta[0];
				AssignAttri("", false, "A1135CoEComenta", A1135CoEComenta);
				A1385CoECanGrad = T002R12_A1385CoECanGrad[0];
				n1385CoECanGrad = T002R12_n1385CoECanGrad[0];
				A1136CoECanNA = T002R12_A1136CoECanNA[0];
				n1136CoECanNA = T002R12_n1136CoECanNA[0];
				ZM2R135( -2) ;
			}
			pr_default.close(6);
			OnLoadActions2R135( ) ;
		}

		protected void OnLoadActions2R135( )
		{
		}

		/// <summary>
		/// Header checks beyond the key: no field rules, only Gx_BScreen set to 1 and the controls
		/// reset for the current mode.
		/// </summary>
		protected void CheckExtendedTable2R135( )
		{
			nIsDirty_135 = 0;
			Gx_BScreen = 1;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			standaloneModal( ) ;
		}

		protected void CloseExtendedTableCursors2R135( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether a header with the current key exists, setting RcdFound135 to 1 or 0.
		/// </summary>
		protected void GetKey2R135( )
		{
			/* Using cursor T002R13 */
			pr_default.execute(7, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound135 = 1;
			}
			else
			{
				RcdFound135 = 0;
			}
			pr_default.close(7);
		}

		/// <summary>
		/// Reads the header by key through cursor 5. When found, it takes the Z values from the
		/// buffer, loads the counts through Load2R135 under a temporary DSP mode, and clears the
		/// non-key fields if an error is pending. When not found, it clears the non-key fields. The
		/// caller's mode is restored in both cases, but the DSP pass leaves Enter disabled, which
		/// is why callers such as btn_get call standaloneModal again.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T002R9 */
			pr_default.execute(5, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				ZM2R135( 2) ;
				RcdFound135 = 1;
				A1373CoEId = T002R9_A1373CoEId[0];
				n1373CoEId = T002R9_n1373CoEId[0];
				A1134CoENom = T002R9_A1134CoENom[0];
				AssignAttri("", false, "A1134CoENom", A1134CoENom);
				A1135CoEComenta = T002R9_A1135CoEComenta[0];
				AssignAttri("", false, "A1135CoEComenta", A1135CoEComenta);
				Z1373CoEId = A1373CoEId;
				sMode135 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Load2R135( ) ;
				if ( AnyError == 1 )
				{
					RcdFound135 = 0;
					InitializeNonKey2R135( ) ;
				}
				Gx_mode = sMode135;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound135 = 0;
				InitializeNonKey2R135( ) ;
				sMode135 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Gx_mode = sMode135;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Picks UPD or INS depending on whether the current key exists, then loads that record. A
		/// key that is not found therefore opens an empty insert form for that key.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey2R135( ) ;
			if ( RcdFound135 == 0 )
			{
				Gx_mode = "INS";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Moves to the next scale key. Cursor 8 returns keys greater than the current one in
		/// ascending order, the loop skips any smaller ones, and the first greater key becomes
		/// current. For example, with keys 3, 5 and 9 and current key 5 the result is 9. When
		/// nothing follows, RcdFound135 stays 0 and the key is unchanged.
		/// </summary>
		protected void move_next( )
		{
			RcdFound135 = 0;
			/* Using cursor T002R14 */
			pr_default.execute(8, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(8) != 101) )
			{
				while ( (pr_default.getStatus(8) != 101) && ( ( T002R14_A1373CoEId[0] < A1373CoEId ) ) )
				{
					pr_default.readNext(8);
				}
				if ( (pr_default.getStatus(8) != 101) && ( ( T002R14_A1373CoEId[0] > A1373CoEId ) ) )
				{
					A1373CoEId = T002R14_A1373CoEId[0];
					n1373CoEId = T002R14_n1373CoEId[0];
					RcdFound135 = 1;
				}
			}
			pr_default.close(8);
		}

		/// <summary>
		/// Mirror of move_next: cursor 9 returns smaller keys in descending order. For example,
		/// with keys 3, 5 and 9 and current key 5 the result is 3.
		/// </summary>
		protected void move_previous( )
		{
			RcdFound135 = 0;
			/* Using cursor T002R15 */
			pr_default.execute(9, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(9) != 101) )
			{
				while ( (pr_default.getStatus(9) != 101) && ( ( T002R15_A1373CoEId[0] > A1373CoEId ) ) )
				{
					pr_default.readNext(9);
				}
				if ( (pr_default.getStatus(9) != 101) && ( ( T002R15_A1373CoEId[0] < A1373CoEId ) ) )
				{
					A1373CoEId = T002R15_A1373CoEId[0];
					n1373CoEId = T002R15_n1373CoEId[0];
					RcdFound135 = 1;
				}
			}
			pr_default.close(9);
		}

		/// <summary>
		/// Save handler. nKeyPressed 1 tells DrawControls to reload the grid from the database
		/// after success, or to echo the posted rows after errors. Insert mode inserts. An existing
		/// record is deleted in DLT mode, updated otherwise, and refused if its key differs from
		/// the loaded Z key. A missing record is inserted when the key was changed or the mode
		/// allows it, and reported as deleted in UPD or DLT mode.
		/// </summary>
		protected void btn_enter( )
		{
			nKeyPressed = 1;
			GetKey2R135( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				GX_FocusControl = edtCoENom_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				Insert2R135( ) ;
				if ( AnyError == 1 )
				{
					GX_FocusControl = "";
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			else
			{
				if ( RcdFound135 == 1 )
				{
					// The posted key differs from the key that was loaded, so saving would hit a
					// different record. The loaded key is put back and the user is told to fetch
					// the record first.
					if ( A1373CoEId != Z1373CoEId )
					{
						A1373CoEId = Z1373CoEId;
						n1373CoEId = false;
						AssignAttri("", false, "A1373CoEId", StringUtil.LTrimStr( (decimal)(A1373CoEId), 4, 0));
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( IsDlt( ) )
						{
							delete( ) ;
							AfterTrn( ) ;
							GX_FocusControl = edtCoENom_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
						else
						{
							Gx_mode = "UPD";
							AssignAttri("", false, "Gx_mode", Gx_mode);
							/* Update record */
							Update2R135( ) ;
							GX_FocusControl = edtCoENom_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
				}
				else
				{
					if ( A1373CoEId != Z1373CoEId )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						/* Insert record */
						GX_FocusControl = edtCoENom_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						Insert2R135( ) ;
						if ( AnyError == 1 )
						{
							GX_FocusControl = "";
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
					else
					{
						if ( IsUpd( ) || IsDlt( ) )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							AssignAttri("", false, "Gx_mode", Gx_mode);
							/* Insert record */
							GX_FocusControl = edtCoENom_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							Insert2R135( ) ;
							if ( AnyError == 1 )
							{
								GX_FocusControl = "";
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
			}
			// Runs in every path, so a committed save shows its message and an insert clears the
			// form. After a delete, AfterTrn already ran above, so this call only clears the
			// message text.
			AfterTrn( ) ;
		}

		/// <summary>
		/// Delete handler. It refuses a key that differs from the loaded one, deletes otherwise,
		/// and then either returns to UPD mode after an error or reloads by the current key.
		/// </summary>
		protected void btn_delete( )
		{
			if ( A1373CoEId != Z1373CoEId )
			{
				A1373CoEId = Z1373CoEId;
				n1373CoEId = false;
				AssignAttri("", false, "A1373CoEId", StringUtil.LTrimStr( (decimal)(A1373CoEId), 4, 0));
				GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", ""), 1, "");
				AnyError = 1;
			}
			else
			{
				delete( ) ;
				AfterTrn( ) ;
				GX_FocusControl = edtCoENom_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			if ( AnyError != 0 )
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				getByPrimaryKey( ) ;
			}
			CloseOpenCursors();
		}

		/// <summary>
		/// Load-by-key handler. nKeyPressed 2 makes DrawControls load the grid lines of the fetched
		/// record. A key that is not found is reported as PrimaryKeyNotFound.
		/// </summary>
		protected void btn_get( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			getEqualNoModal( ) ;
			if ( RcdFound135 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		/// <summary>
		/// Jumps to the first scale by key order. The scan cursor is closed before getByPrimaryKey
		/// loads the full record. With no scales at all, a message is shown and the current key is
		/// loaded as it is.
		/// </summary>
		protected void btn_first( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			ScanStart2R135( ) ;
			if ( RcdFound135 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "", true);
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			ScanEnd2R135( ) ;
			getByPrimaryKey( ) ;
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		protected void btn_previous( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			move_previous( ) ;
			if ( RcdFound135 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "", true);
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			getByPrimaryKey( ) ;
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		protected void btn_next( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			move_next( ) ;
			if ( RcdFound135 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "", true);
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			getByPrimaryKey( ) ;
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		/// <summary>
		/// Jumps to the last scale. ScanNext2R135 assigns the key only while it still finds a row,
		/// so when the loop ends the key holds the last one read. For example, with keys 3, 5 and 9
		/// it holds 9.
		/// </summary>
		protected void btn_last( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			ScanStart2R135( ) ;
			if ( RcdFound135 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "", true);
			}
			else
			{
				while ( RcdFound135 != 0 )
				{
					ScanNext2R135( ) ;
				}
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			ScanEnd2R135( ) ;
			getByPrimaryKey( ) ;
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		protected void btn_select( )
		{
			getEqualNoModal( ) ;
		}

		/// <summary>
		/// Skipped when inserting. Otherwise cursor 4 re-reads the header with SELECT FOR UPDATE
		/// NOWAIT. Status 103 is reported as RecordIsLocked. A missing row (101), or a name or
		/// comment that differs from the Z baseline, is logged field by field and reported as
		/// RecordWasChanged. Both cases set AnyError so the write that follows is skipped.
		/// </summary>
		protected void CheckOptimisticConcurrency2R135( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor T002R8 */
				pr_default.execute(4, new Object[] {n1373CoEId, A1373CoEId});
				if ( (pr_default.getStatus(4) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"CoEscala"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z1134CoENom, T002R8_A1134CoENom[0]) != 0 ) || ( StringUtil.StrCmp(Z1135CoEComenta, T002R8_A1135CoEComenta[0]) != 0 ) )
					{
						if ( StringUtil.StrCmp(Z1134CoENom, T002R8_A1134CoENom[0]) != 0 )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoENom");
							GXUtil.WriteLogRaw("Old: ",Z1134CoENom);
							GXUtil.WriteLogRaw("Current: ",T002R8_A1134CoENom[0]);
						}
						if ( StringUtil.StrCmp(Z1135CoEComenta, T002R8_A1135CoEComenta[0]) != 0 )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoEComenta");
							GXUtil.WriteLogRaw("Old: ",Z1135CoEComenta);
							GXUtil.WriteLogRaw("Current: ",T002R8_A1135CoEComenta[0]);
						}
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"CoEscala"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Inserts a header. Each stage runs only if AnyError is still 0: validation, extended
		/// checks, baseline, concurrency check, the rule hooks, the INSERT, the grid rows and the
		/// success message. EndLevel2R135 then commits or rolls back everything done in this
		/// request.
		/// </summary>
		protected void Insert2R135( )
		{
			BeforeValidate2R135( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2R135( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM2R135( 0) ;
				// In insert mode the concurrency check does nothing, but it sits in the same
				// position as in Update2R135.
				CheckOptimisticConcurrency2R135( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2R135( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert2R135( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T002R16 */
							pr_default.execute(10, new Object[] {A1134CoENom, A1135CoEComenta});
							// The INSERT returns the new key through RETURNING, so the key field
							// is replaced by the database value. ProcessLevel2R135 then stores the
							// grid lines under this new key. SetUpdated marks the table as changed
							// in the data store's smart cache.
							A1373CoEId = T002R16_A1373CoEId[0];
							n1373CoEId = T002R16_n1373CoEId[0];
							pr_default.close(10);
							dsDefault.SmartCacheProvider.SetUpdated("CoEscala");
							if ( AnyError == 0 )
							{
								/* Start of After( insert) rules */
								/* End of After( insert) rules */
								if ( AnyError == 0 )
								{
									ProcessLevel2R135( ) ;
									if ( AnyError == 0 )
									{
										/* Save values for previous() function. */
										endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
										endTrnMsgCod = "SuccessfullyAdded";
										ResetCaption2R0( ) ;
									}
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// A failed concurrency check reloads the stored values so the user sees the
					// current state.
					Load2R135( ) ;
				}
				EndLevel2R135( ) ;
			}
			CloseExtendedTableCursors2R135( ) ;
		}

		/// <summary>
		/// Updates the header's name and comment through cursor 11 after the same checks as an
		/// insert. Status 103 on the update is reported as a lock. After the grid rows are applied,
		/// the header is re-read so the Z baseline matches what was written.
		/// </summary>
		protected void Update2R135( )
		{
			BeforeValidate2R135( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2R135( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2R135( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2R135( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate2R135( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T002R17 */
							pr_default.execute(11, new Object[] {A1134CoENom, A1135CoEComenta, n1373CoEId, A1373CoEId});
							pr_default.close(11);
							dsDefault.SmartCacheProvider.SetUpdated("CoEscala");
							if ( (pr_default.getStatus(11) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"CoEscala"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate2R135( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( update) rules */
								/* End of After( update) rules */
								if ( AnyError == 0 )
								{
									ProcessLevel2R135( ) ;
									if ( AnyError == 0 )
									{
										getByPrimaryKey( ) ;
										endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
										endTrnMsgCod = "SuccessfullyUpdated";
										ResetCaption2R0( ) ;
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel2R135( ) ;
			}
			CloseExtendedTableCursors2R135( ) ;
		}

		protected void DeferredUpdate2R135( )
		{
		}

		/// <summary>
		/// Deletes a scale. Its grade lines are deleted first, each through Delete2R136, and then
		/// the header through cursor 12. On success the form moves to the next scale in UPD mode,
		/// or clears into INS mode when none follows.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			BeforeValidate2R135( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2R135( ) ;
			}
			if ( AnyError == 0 )
			{
				// Runs after the concurrency check and before the rule hooks, and the AnyError
				// test below also covers the reference check it makes.
				OnDeleteControls2R135( ) ;
				AfterConfirm2R135( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete2R135( ) ;
					if ( AnyError == 0 )
					{
						ScanStart2R136( ) ;
						while ( RcdFound136 != 0 )
						{
							getByPrimaryKey2R136( ) ;
							Delete2R136( ) ;
							ScanNext2R136( ) ;
						}
						ScanEnd2R136( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T002R18 */
							pr_default.execute(12, new Object[] {n1373CoEId, A1373CoEId});
							pr_default.close(12);
							dsDefault.SmartCacheProvider.SetUpdated("CoEscala");
							if ( AnyError == 0 )
							{
								/* Start of After( delete) rules */
								/* End of After( delete) rules */
								if ( AnyError == 0 )
								{
									move_next( ) ;
									if ( RcdFound135 == 0 )
									{
										InitAll2R135( ) ;
										Gx_mode = "INS";
										AssignAttri("", false, "Gx_mode", Gx_mode);
									}
									else
									{
										getByPrimaryKey( ) ;
										Gx_mode = "UPD";
										AssignAttri("", false, "Gx_mode", Gx_mode);
									}
									endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
									endTrnMsgCod = "SuccessfullyDeleted";
									ResetCaption2R0( ) ;
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			// EndLevel2R135 runs under DLT so that it closes the lock cursor, which it skips only
			// in insert mode. The mode chosen above is restored afterwards.
			sMode135 = Gx_mode;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel2R135( ) ;
			Gx_mode = sMode135;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		/// <summary>
		/// A scale still referenced from CoDiccionario cannot be deleted. Cursor 13 reads at most
		/// one referencing row, and any row found sets CannotDeleteReferencedRecord.
		/// </summary>
		protected void OnDeleteControls2R135( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Delete mode formulas */
				/* Using cursor T002R19 */
				pr_default.execute(13, new Object[] {n1373CoEId, A1373CoEId});
				if ( (pr_default.getStatus(13) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new Object[] {"Diccionario de competencias"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(13);
			}
		}

		/// <summary>
		/// Applies the posted grid rows to the database under the current header key. For each row:
		/// a new row not marked deleted is inserted, a stored row marked deleted is deleted, a
		/// stored row is otherwise updated, and a row missing from the database raises an error
		/// unless it was marked deleted. For example, a blank row whose posted nIsMod is 1 has
		/// exists 0 and deleted 0, so it is inserted with the header's key.
		/// </summary>
		protected void ProcessNestedLevel2R136( )
		{
			nGXsfl_18_idx = 0;
			while ( nGXsfl_18_idx < nRC_GXsfl_18 )
			{
				ReadRow2R136( ) ;
				if ( ( nRcdExists_136 != 0 ) || ( nIsMod_136 != 0 ) )
				{
					// The posted values are in the A fields after ReadRow2R136, so only existence
					// is checked here. GetKey2R136 sets RcdFound136, which chooses between update,
					// delete and the deleted-by-someone-else error.
					standaloneNotModal2R136( ) ;
					GetKey2R136( ) ;
					if ( ( nRcdExists_136 == 0 ) && ( nRcdDeleted_136 == 0 ) )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						Insert2R136( ) ;
					}
					else
					{
						if ( RcdFound136 != 0 )
						{
							if ( ( nRcdDeleted_136 != 0 ) && ( nRcdExists_136 != 0 ) )
							{
								Gx_mode = "DLT";
								AssignAttri("", false, "Gx_mode", Gx_mode);
								Delete2R136( ) ;
							}
							else
							{
								if ( nRcdExists_136 != 0 )
								{
									Gx_mode = "UPD";
									AssignAttri("", false, "Gx_mode", Gx_mode);
									Update2R136( ) ;
								}
							}
						}
						else
						{
							if ( nRcdDeleted_136 == 0 )
							{
								GXCCtl = "COEID1_" + sGXsfl_18_idx;
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, GXCCtl);
								AnyError = 1;
								GX_FocusControl = edtCoEId1_Internalname;
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
				// Post values are rewritten for each row, as in CONFIRM_2R136, so a re-render
				// after an error shows what was submitted.
				ChangePostValue( edtCoEId1_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1374CoEId1), 2, 0, ",", ""))) ;
				ChangePostValue( edtCoEGrado_Internalname, StringUtil.RTrim( A1382CoEGrado)) ;
				ChangePostValue( edtCoEAclarac_Internalname, StringUtil.RTrim( A1383CoEAclarac)) ;
				ChangePostValue( chkCoENA_Internalname, ((StringUtil.StrCmp(A1138CoENA, "N")==0) ? "N" : "S")) ;
				ChangePostValue( edtCoEPuntaje_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1384CoEPuntaje), 3, 0, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z1374CoEId1_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1374CoEId1), 2, 0, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z1138CoENA_"+sGXsfl_18_idx, StringUtil.RTrim( Z1138CoENA)) ;
				ChangePostValue( "ZT_"+"Z1382CoEGrado_"+sGXsfl_18_idx, StringUtil.RTrim( Z1382CoEGrado)) ;
				ChangePostValue( "ZT_"+"Z1383CoEAclarac_"+sGXsfl_18_idx, StringUtil.RTrim( Z1383CoEAclarac)) ;
				ChangePostValue( "ZT_"+"Z1384CoEPuntaje_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1384CoEPuntaje), 3, 0, ",", ""))) ;
				ChangePostValue( "nRcdDeleted_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_136), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdExists_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_136), 4, 0, ",", ""))) ;
				ChangePostValue( "nIsMod_136_"+sGXsfl_18_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_136), 4, 0, ",", ""))) ;
				if ( nIsMod_136 != 0 )
				{
					ChangePostValue( "COEID1_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEId1_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEGRADO_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEGrado_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEACLARAC_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEAclarac_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COENA_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(chkCoENA.Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "COEPUNTAJE_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEPuntaje_Enabled), 5, 0, ".", ""))) ;
				}
			}
			/* Start of After( level) rules */
			/* Using cursor T002R5 */
			pr_default.execute(2, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(2) != 101) )
			{
				A1385CoECanGrad = T002R5_A1385CoECanGrad[0];
				n1385CoECanGrad = T002R5_n1385CoECanGrad[0];
			}
			else
			{
				A1385CoECanGrad = 0;
				n1385CoECanGrad = false;
				AssignAttri("", false, "A1385CoECanGrad", StringUtil.LTrimStr( (decimal)(A1385CoECanGrad), 2, 0));
			}
			/* Using cursor T002R7 */
			pr_default.execute(3, new Object[] {n1373CoEId, A1373CoEId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				A1136CoECanNA = T002R7_A1136CoECanNA[0];
				n1136CoECanNA = T002R7_n1136CoECanNA[0];
			}
			else
			{
				A1136CoECanNA = 0;
				n1136CoECanNA = false;
				AssignAttri("", false, "A1136CoECanNA", StringUtil.LTrimStr( (decimal)(A1136CoECanNA), 2, 0));
			}
			/* End of After( level) rules */
			InitAll2R136( ) ;
			nRcdExists_136 = 0;
			nIsMod_136 = 0;
			nRcdDeleted_136 = 0;
		}

		/// <summary>
		/// Each row sets Gx_mode to INS, UPD or DLT, so the header's mode is saved before the rows
		/// are processed and restored afterwards, and the header code continues in its own mode.
		/// </summary>
		protected void ProcessLevel2R135( )
		{
			/* Save parent mode. */
			sMode135 = Gx_mode;
			ProcessNestedLevel2R136( ) ;
			/* Restore parent mode. */
			Gx_mode = sMode135;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		/// <summary>
		/// Ends the header transaction. The header lock cursor is closed unless inserting. With no
		/// error, the read cursors are closed, the data stores are committed, the staged ZT_ old
		/// values become the new baseline, and trnEnded tells AfterTrn to show the success message.
		/// With an error, the same cursors are closed and everything is rolled back.
		/// </summary>
		protected void EndLevel2R135( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(4);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete2R135( ) ;
			}
			if ( AnyError == 0 )
			{
				pr_default.close(5);
				pr_default.close(1);
				pr_default.close(0);
				pr_default.close(2);
				pr_default.close(3);
				context.CommitDataStores("coescala",pr_default);
				if ( AnyError == 0 )
				{
					ConfirmValues2R0( ) ;
				}
				trnEnded = 1;
			}
			else
			{
				pr_default.close(5);
				pr_default.close(1);
				pr_default.close(0);
				pr_default.close(2);
				pr_default.close(3);
				context.RollbackDataStores("coescala",pr_default);
			}
			IsModified = 0;
			// After a failed save any redirect requested by a handler is cancelled, so the user
			// stays on the form with the errors.
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 14 over every scale key in ascending order and positions on the first key.
		/// The cursor stays open for ScanNext2R135 until ScanEnd2R135 closes it.
		/// </summary>
		public void ScanStart2R135( )
		{
			/* Using cursor T002R20 */
			pr_default.execute(14);
			RcdFound135 = 0;
			if ( (pr_default.getStatus(14) != 101) )
			{
				RcdFound135 = 1;
				A1373CoEId = T002R20_A1373CoEId[0];
				n1373CoEId = T002R20_n1373CoEId[0];
			}
		}

		protected void ScanNext2R135( )
		{
			pr_default.readNext(14);
			RcdFound135 = 0;
			if ( (pr_default.getStatus(14) != 101) )
			{
				RcdFound135 = 1;
				A1373CoEId = T002R20_A1373CoEId[0];
				n1373CoEId = T002R20_n1373CoEId[0];
			}
		}

		protected void ScanEnd2R135( )
		{
			pr_default.close(14);
		}

		/// <summary>
		/// These rule hooks are empty. The write methods call them in a fixed order and test
		/// AnyError after each, so code added here that sets AnyError stops the write that follows.
		/// </summary>
		protected void AfterConfirm2R135( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert2R135( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate2R135( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete2R135( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete2R135( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate2R135( )
		{
			/* Before Validate Rules */
		}

		/// <summary>
		/// Makes the scale name and comment read-only, both on the server and on the client through
		/// AssignProp.
		/// </summary>
		protected void DisableAttributes2R135( )
		{
			edtCoENom_Enabled = 0;
			AssignProp("", false, edtCoENom_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoENom_Enabled), 5, 0), true);
			edtCoEComenta_Enabled = 0;
			AssignProp("", false, edtCoEComenta_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEComenta_Enabled), 5, 0), true);
		}

		/// <summary>
		/// Sets the Z baseline of the current grade line. Code 5 or 0 takes the old values from the
		/// T002R3 buffer when not inserting, and from the current values when inserting. Code -5
		/// copies every current value, including both key parts, after Load2R136.
		/// </summary>
		protected void ZM2R136( short GX_JID )
		{
			if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					Z1138CoENA = T002R3_A1138CoENA[0];
					Z1382CoEGrado = T002R3_A1382CoEGrado[0];
					Z1383CoEAclarac = T002R3_A1383CoEAclarac[0];
					Z1384CoEPuntaje = T002R3_A1384CoEPuntaje[0];
				}
				else
				{
					Z1138CoENA = A1138CoENA;
					Z1382CoEGrado = A1382CoEGrado;
					Z1383CoEAclarac = A1383CoEAclarac;
					Z1384CoEPuntaje = A1384CoEPuntaje;
				}
			}
			if ( GX_JID == -5 )
			{
				Z1373CoEId = A1373CoEId;
				Z1374CoEId1 = A1374CoEId1;
				Z1138CoENA = A1138CoENA;
				Z1382CoEGrado = A1382CoEGrado;
				Z1383CoEAclarac = A1383CoEAclarac;
				Z1384CoEPuntaje = A1384CoEPuntaje;
			}
		}

		protected void standaloneNotModal2R136( )
		{
		}

		/// <summary>
		/// While inserting, with Gx_BScreen still 0, an empty S/N flag defaults to "N". The
		/// line-number cell is editable only in insert mode, so the key of a stored line cannot be
		/// changed from the grid.
		/// </summary>
		protected void standaloneModal2R136( )
		{
			if ( IsIns( ) && (String.IsNullOrEmpty(StringUtil.RTrim( A1138CoENA))) && ( Gx_BScreen == 0 ) )
			{
				A1138CoENA = "N";
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				edtCoEId1_Enabled = 0;
				AssignProp("", false, edtCoEId1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEId1_Enabled), 5, 0), !bGXsfl_18_Refreshing);
			}
			else
			{
				edtCoEId1_Enabled = 1;
				AssignProp("", false, edtCoEId1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEId1_Enabled), 5, 0), !bGXsfl_18_Refreshing);
			}
		}

		/// <summary>
		/// Reads one grade line by scale key and line number through cursor 15. It sets RcdFound136
		/// only when a row comes back, then makes the Z values equal to the stored ones.
		/// </summary>
		protected void Load2R136( )
		{
			/* Using cursor T002R21 */
			pr_default.execute(15, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1});
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound136 = 1;
				A1138CoENA = T002R21_A1138CoENA[0];
				A1382CoEGrado = T002R21_A1382CoEGrado[0];
				A1383CoEAclarac = T002R21_A1383CoEAclarac[0];
				A1384CoEPuntaje = T002R21_A1384CoEPuntaje[0];
				ZM2R136( -5) ;
			}
			pr_default.close(15);
			OnLoadActions2R136( ) ;
		}

		protected void OnLoadActions2R136( )
		{
		}

		/// <summary>
		/// Row checks beyond the key: no field rules. Setting Gx_BScreen to 1 keeps
		/// standaloneModal2R136 from applying its S/N default again during validation.
		/// </summary>
		protected void CheckExtendedTable2R136( )
		{
			nIsDirty_136 = 0;
			Gx_BScreen = 1;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			standaloneModal2R136( ) ;
		}

		protected void CloseExtendedTableCursors2R136( )
		{
		}

		protected void enableDisable2R136( )
		{
		}

		/// <summary>
		/// Checks only whether the line (scale key, line number) exists, setting RcdFound136 to 1
		/// or 0.
		/// </summary>
		protected void GetKey2R136( )
		{
			/* Using cursor T002R22 */
			pr_default.execute(16, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1});
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound136 = 1;
			}
			else
			{
				RcdFound136 = 0;
			}
			pr_default.close(16);
		}

		/// <summary>
		/// Reads one grade line through cursor 1. InitializeNonKey2R136 clears the Z values that
		/// ZM2R136(5) just set, so they end up equal to the stored values only through Load2R136's
		/// call to ZM2R136(-5). In display or delete mode the row's cells are made read-only.
		/// </summary>
		protected void getByPrimaryKey2R136( )
		{
			/* Using cursor T002R3 */
			pr_default.execute(1, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM2R136( 5) ;
				RcdFound136 = 1;
				InitializeNonKey2R136( ) ;
				A1374CoEId1 = T002R3_A1374CoEId1[0];
				A1138CoENA = T002R3_A1138CoENA[0];
				A1382CoEGrado = T002R3_A1382CoEGrado[0];
				A1383CoEAclarac = T002R3_A1383CoEAclarac[0];
				A1384CoEPuntaje = T002R3_A1384CoEPuntaje[0];
				Z1373CoEId = A1373CoEId;
				Z1374CoEId1 = A1374CoEId1;
				sMode136 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal2R136( ) ;
				Load2R136( ) ;
				Gx_mode = sMode136;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound136 = 0;
				InitializeNonKey2R136( ) ;
				sMode136 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal2R136( ) ;
				Gx_mode = sMode136;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			if ( IsDsp( ) || IsDlt( ) )
			{
				DisableAttributes2R136( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Same check as the header version, for one grade line. Cursor 0 locks the line with FOR
		/// UPDATE NOWAIT. A missing line, or a difference in the S/N flag, grade, clarification or
		/// score, is logged field by field and reported as RecordWasChanged.
		/// </summary>
		protected void CheckOptimisticConcurrency2R136( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor T002R2 */
				pr_default.execute(0, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"CoEscal1"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1138CoENA, T002R2_A1138CoENA[0]) != 0 ) || ( StringUtil.StrCmp(Z1382CoEGrado, T002R2_A1382CoEGrado[0]) != 0 ) || ( StringUtil.StrCmp(Z1383CoEAclarac, T002R2_A1383CoEAclarac[0]) != 0 ) || ( Z1384CoEPuntaje != T002R2_A1384CoEPuntaje[0] ) )
					{
						if ( StringUtil.StrCmp(Z1138CoENA, T002R2_A1138CoENA[0]) != 0 )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoENA");
							GXUtil.WriteLogRaw("Old: ",Z1138CoENA);
							GXUtil.WriteLogRaw("Current: ",T002R2_A1138CoENA[0]);
						}
						if ( StringUtil.StrCmp(Z1382CoEGrado, T002R2_A1382CoEGrado[0]) != 0 )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoEGrado");
							GXUtil.WriteLogRaw("Old: ",Z1382CoEGrado);
							GXUtil.WriteLogRaw("Current: ",T002R2_A1382CoEGrado[0]);
						}
						if ( StringUtil.StrCmp(Z1383CoEAclarac, T002R2_A1383CoEAclarac[0]) != 0 )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoEAclarac");
							GXUtil.WriteLogRaw("Old: ",Z1383CoEAclarac);
							GXUtil.WriteLogRaw("Current: ",T002R2_A1383CoEAclarac[0]);
						}
						if ( Z1384CoEPuntaje != T002R2_A1384CoEPuntaje[0] )
						{
							GXUtil.WriteLog("coescala:[seudo value changed for attri]"+"CoEPuntaje");
							GXUtil.WriteLogRaw("Old: ",Z1384CoEPuntaje);
							GXUtil.WriteLogRaw("Current: ",T002R2_A1384CoEPuntaje[0]);
						}
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"CoEscal1"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Inserts one grade line through cursor 17 after the checks. Status 1 from the insert is
		/// reported as a duplicate key. Nothing is committed here; the insert becomes permanent
		/// only when EndLevel2R135 commits the whole header transaction.
		/// </summary>
		protected void Insert2R136( )
		{
			BeforeValidate2R136( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2R136( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM2R136( 0) ;
				CheckOptimisticConcurrency2R136( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2R136( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert2R136( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T002R23 */
							pr_default.execute(17, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1, A1138CoENA, A1382CoEGrado, A1383CoEAclarac, A1384CoEPuntaje});
							pr_default.close(17);
							dsDefault.SmartCacheProvider.SetUpdated("CoEscal1");
							if ( (pr_default.getStatus(17) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load2R136( ) ;
				}
				EndLevel2R136( ) ;
			}
			CloseExtendedTableCursors2R136( ) ;
		}

		/// <summary>
		/// Updates one grade line. ProcessNestedLevel2R136 calls this for every stored row, but
		/// nIsDirty_136 is only ever set to 0 in this class, so rows whose posted nIsMod flag is 0
		/// skip the write. After a successful write the line is re-read to refresh its baseline.
		/// </summary>
		protected void Update2R136( )
		{
			BeforeValidate2R136( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2R136( ) ;
			}
			if ( ( nIsMod_136 != 0 ) || ( nIsDirty_136 != 0 ) )
			{
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency2R136( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm2R136( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate2R136( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor T002R24 */
								pr_default.execute(18, new Object[] {A1138CoENA, A1382CoEGrado, A1383CoEAclarac, A1384CoEPuntaje, n1373CoEId, A1373CoEId, A1374CoEId1});
								pr_default.close(18);
								dsDefault.SmartCacheProvider.SetUpdated("CoEscal1");
								if ( (pr_default.getStatus(18) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"CoEscal1"}), "RecordIsLocked", 1, "");
									AnyError = 1;
								}
								DeferredUpdate2R136( ) ;
								if ( AnyError == 0 )
								{
									/* Start of After( update) rules */
									/* End of After( update) rules */
									if ( AnyError == 0 )
									{
										getByPrimaryKey2R136( ) ;
									}
								}
								else
								{
									GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
									AnyError = 1;
								}
							}
						}
					}
					EndLevel2R136( ) ;
				}
			}
			CloseExtendedTableCursors2R136( ) ;
		}

		protected void DeferredUpdate2R136( )
		{
		}

		/// <summary>
		/// Deletes one grade line through cursor 19 after the concurrency check. As with the other
		/// row writes, the delete becomes permanent only when the header transaction commits.
		/// </summary>
		protected void Delete2R136( )
		{
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			BeforeValidate2R136( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2R136( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls2R136( ) ;
				AfterConfirm2R136( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete2R136( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor T002R25 */
						pr_default.execute(19, new Object[] {n1373CoEId, A1373CoEId, A1374CoEId1});
						pr_default.close(19);
						dsDefault.SmartCacheProvider.SetUpdated("CoEscal1");
						if ( AnyError != 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			sMode136 = Gx_mode;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel2R136( ) ;
			Gx_mode = sMode136;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		/// <summary>
		/// Grade lines have no referencing tables to check, so deletion only resets the row's
		/// control states.
		/// </summary>
		protected void OnDeleteControls2R136( )
		{
			standaloneModal2R136( ) ;
		}

		/// <summary>
		/// Closes the row lock cursor unless inserting, and cancels a pending redirect after an
		/// error. Commit and rollback are left to EndLevel2R135.
		/// </summary>
		protected void EndLevel2R136( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 20 over all lines of the current scale in ascending line number and
		/// positions on the first. Only the line number is taken from the buffer; callers read the
		/// rest with getByPrimaryKey2R136.
		/// </summary>
		public void ScanStart2R136( )
		{
			/* Using cursor T002R26 */
			pr_default.execute(20, new Object[] {n1373CoEId, A1373CoEId});
			RcdFound136 = 0;
			if ( (pr_default.getStatus(20) != 101) )
			{
				RcdFound136 = 1;
				A1374CoEId1 = T002R26_A1374CoEId1[0];
			}
		}

		protected void ScanNext2R136( )
		{
			pr_default.readNext(20);
			RcdFound136 = 0;
			if ( (pr_default.getStatus(20) != 101) )
			{
				RcdFound136 = 1;
				A1374CoEId1 = T002R26_A1374CoEId1[0];
			}
		}

		protected void ScanEnd2R136( )
		{
			pr_default.close(20);
		}

		protected void AfterConfirm2R136( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert2R136( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate2R136( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete2R136( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete2R136( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate2R136( )
		{
			/* Before Validate Rules */
		}

		/// <summary>
		/// Makes every cell of the current grid row read-only. It acts on whichever row
		/// SubsflControlProps_18136 last named.
		/// </summary>
		protected void DisableAttributes2R136( )
		{
			edtCoEId1_Enabled = 0;
			AssignProp("", false, edtCoEId1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEId1_Enabled), 5, 0), !bGXsfl_18_Refreshing);
			edtCoEGrado_Enabled = 0;
			AssignProp("", false, edtCoEGrado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEGrado_Enabled), 5, 0), !bGXsfl_18_Refreshing);
			edtCoEAclarac_Enabled = 0;
			AssignProp("", false, edtCoEAclarac_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEAclarac_Enabled), 5, 0), !bGXsfl_18_Refreshing);
			chkCoENA.Enabled = 0;
			AssignProp("", false, chkCoENA_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkCoENA.Enabled), 5, 0), !bGXsfl_18_Refreshing);
			edtCoEPuntaje_Enabled = 0;
			AssignProp("", false, edtCoEPuntaje_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEPuntaje_Enabled), 5, 0), !bGXsfl_18_Refreshing);
		}

		protected void send_integrity_lvl_hashes2R136( )
		{
		}

		protected void send_integrity_lvl_hashes2R135( )
		{
		}

		/// <summary>
		/// Gives the row-level controls the names of the current row, such as COEGRADO_0003 when
		/// the suffix is 0003. These name fields are shared by all rows, so every helper that reads
		/// or writes a row must set the suffix and call this first.
		/// </summary>
		protected void SubsflControlProps_18136( )
		{
			edtCoEId1_Internalname = "COEID1_"+sGXsfl_18_idx;
			edtCoEGrado_Internalname = "COEGRADO_"+sGXsfl_18_idx;
			edtCoEAclarac_Internalname = "COEACLARAC_"+sGXsfl_18_idx;
			chkCoENA_Internalname = "COENA_"+sGXsfl_18_idx;
			edtCoEPuntaje_Internalname = "COEPUNTAJE_"+sGXsfl_18_idx;
		}

		protected void SubsflControlProps_fel_18136( )
		{
			edtCoEId1_Internalname = "COEID1_"+sGXsfl_18_fel_idx;
			edtCoEGrado_Internalname = "COEGRADO_"+sGXsfl_18_fel_idx;
			edtCoEAclarac_Internalname = "COEACLARAC_"+sGXsfl_18_fel_idx;
			chkCoENA_Internalname = "COENA_"+sGXsfl_18_fel_idx;
			edtCoEPuntaje_Internalname = "COEPUNTAJE_"+sGXsfl_18_fel_idx;
		}

		/// <summary>
		/// Advances to the next row and renders it. For example, index 0 becomes 1 with suffix
		/// 0001, and the control names are updated before SendRow2R136 uses them.
		/// </summary>
		protected void AddRow2R136( )
		{
			nGXsfl_18_idx = (int)(nGXsfl_18_idx+1);
			sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx), 4, 0), 4, "0");
			SubsflControlProps_18136( ) ;
			SendRow2R136( ) ;
		}

		/// <summary>
		/// Builds one client grid row from the current A values, together with the hidden fields
		/// that carry that row's Z values, state flags, parent key and cell Enabled states to the
		/// next post. It also sets the row's line class and background fields from the configured
		/// back color style.
		/// </summary>
		protected void SendRow2R136( )
		{
			Gridcoescala_coeRow = GXWebRow.GetNew(context);
			// initialize_properties sets the style to 2, so rows take the header-style branch with
			// the class Grid plus "Odd". Style 3 alternates by row index: even rows get the "Even"
			// class and a different background value.
			if ( subGridcoescala_coe_Backcolorstyle == 0 )
			{
				/* None style subfile background logic. */
				subGridcoescala_coe_Backstyle = 0;
				if ( StringUtil.StrCmp(subGridcoescala_coe_Class, "") != 0 )
				{
					subGridcoescala_coe_Linesclass = subGridcoescala_coe_Class+"Odd";
				}
			}
			else if ( subGridcoescala_coe_Backcolorstyle == 1 )
			{
				/* Uniform style subfile background logic. */
				subGridcoescala_coe_Backstyle = 0;
				subGridcoescala_coe_Backcolor = subGridcoescala_coe_Allbackcolor;
				if ( StringUtil.StrCmp(subGridcoescala_coe_Class, "") != 0 )
				{
					subGridcoescala_coe_Linesclass = subGridcoescala_coe_Class+"Uniform";
				}
			}
			else if ( subGridcoescala_coe_Backcolorstyle == 2 )
			{
				/* Header style subfile background logic. */
				subGridcoescala_coe_Backstyle = 1;
				if ( StringUtil.StrCmp(subGridcoescala_coe_Class, "") != 0 )
				{
					subGridcoescala_coe_Linesclass = subGridcoescala_coe_Class+"Odd";
				}
				subGridcoescala_coe_Backcolor = (int)(0xFFFFFF);
			}
			else if ( subGridcoescala_coe_Backcolorstyle == 3 )
			{
				/* Report style subfile background logic. */
				subGridcoescala_coe_Backstyle = 1;
				if ( ((int)((nGXsfl_18_idx) % (2))) == 0 )
				{
					subGridcoescala_coe_Backcolor = (int)(0x0);
					if ( StringUtil.StrCmp(subGridcoescala_coe_Class, "") != 0 )
					{
						subGridcoescala_coe_Linesclass = subGridcoescala_coe_Class+"Even";
					}
				}
				else
				{
					subGridcoescala_coe_Backcolor = (int)(0xFFFFFF);
					if ( StringUtil.StrCmp(subGridcoescala_coe_Class, "") != 0 )
					{
						subGridcoescala_coe_Linesclass = subGridcoescala_coe_Class+"Odd";
					}
				}
			}
			// Every cell carries a data-gxoch1 script that sets the row's hidden nIsMod flag to 1
			// when the cell changes. This flag is how ProcessNestedLevel2R136 tells a touched
			// blank row from an untouched one.
			TempTags = " data-gxoch1=\"gx.fn.setControlValue('nIsMod_136_" + sGXsfl_18_idx + "',1);\""+"  onfocus=\"gx.evt.onfocus(this, 19,''"+",false,'"+sGXsfl_18_idx+"'"+",18)\"";
			/* Single line edit */
			ROClassString = "Attribute";
			// The line-number cell is numeric, formatted with picture Z9 and checked on the client
			// as an integer. ReadRow2R136 enforces the 0 to 99 range on the server.
			Gridcoescala_coeRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtCoEId1_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A1374CoEId1), 2, 0, ",", "")),StringUtil.LTrim( context.localUtil.Format( (decimal)(A1374CoEId1), "Z9"))," inputmode=\"numeric\" pattern=\"[0-9]*\""+TempTags+" onchange=\"gx.num.valid_integer( this,'.');"+";gx.evt.onchange(this, event)\""+"  onblur=\"gx.num.valid_integer( this,'.');"+";gx.evt.onblur(this,19);\"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtCoEId1_Jsonclick,(short)0,"Attribute","",ROClassString,"","",(short)(-1),(int)edtCoEId1_Enabled,(short)1,"text","1",(short)42,"px",(short)17,"px",(short)2,(short)0,(short)0,(short)18,(short)1,(short)(-1),(short)0,(bool)true,"","right",(bool)false,""});
			TempTags = " data-gxoch1=\"gx.fn.setControlValue('nIsMod_136_" + sGXsfl_18_idx + "',1);\""+"  onfocus=\"gx.evt.onfocus(this, 20,''"+",false,'"+sGXsfl_18_idx+"'"+",18)\"";
			/* Single line edit */
			ROClassString = "Attribute";
			Gridcoescala_coeRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtCoEGrado_Internalname,StringUtil.RTrim( A1382CoEGrado),"",TempTags+" onchange=\";gx.evt.onchange(this, event)\""+"  onblur=\";gx.evt.onblur(this,20);\"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtCoEGrado_Jsonclick,(short)0,"Attribute","",ROClassString,"","",(short)(-1),(int)edtCoEGrado_Enabled,(short)0,"text","",(short)78,"px",(short)17,"px",(short)10,(short)0,(short)0,(short)18,(short)1,(short)(-1),(short)(-1),(bool)true,"","left",(bool)true,""});
			TempTags = " data-gxoch1=\"gx.fn.setControlValue('nIsMod_136_" + sGXsfl_18_idx + "',1);\""+"  onfocus=\"gx.evt.onfocus(this, 21,''"+",false,'"+sGXsfl_18_idx+"'"+",18)\"";
			/* Single line edit */
			ROClassString = "Attribute";
			Gridcoescala_coeRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtCoEAclarac_Internalname,StringUtil.RTrim( A1383CoEAclarac),"",TempTags+" onchange=\";gx.evt.onchange(this, event)\""+"  onblur=\";gx.evt.onblur(this,21);\"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtCoEAclarac_Jsonclick,(short)0,"Attribute","",ROClassString,"","",(short)(-1),(int)edtCoEAclarac_Enabled,(short)0,"text","",(short)410,"px",(short)17,"px",(short)100,(short)0,(short)0,(short)18,(short)1,(short)(-1),(short)(-1),(bool)true,"","left",(bool)true,""});
			TempTags = " data-gxoch1=\"gx.fn.setControlValue('nIsMod_136_" + sGXsfl_18_idx + "',1);\""+"  onfocus=\"gx.evt.onfocus(this, 22,''"+",false,'"+sGXsfl_18_idx+"'"+",18)\"";
			/* Check box */
			ClassString = "AttributeCheckBox";
			StyleString = "";
			GXCCtl = "COENA_" + sGXsfl_18_idx;
			chkCoENA.Name = GXCCtl;
			chkCoENA.WebTags = "";
			chkCoENA.Caption = "";
			AssignProp("", false, chkCoENA_Internalname, "TitleCaption", chkCoENA.Caption, !bGXsfl_18_Refreshing);
			chkCoENA.CheckedValue = "N";
			// An empty S/N value is turned into "N" before the checkbox is rendered, so the client
			// never sees a blank flag.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1138CoENA)) )
			{
				A1138CoENA = "N";
			}
			Gridcoescala_coeRow.AddColumnProperties("checkbox", 1, isAjaxCallMode( ), new Object[] {(String)chkCoENA_Internalname,A1138CoENA,"","",(short)(-1),(int)chkCoENA.Enabled,(String)"S",(String)"",(String)StyleString,(String)ClassString,(String)"",(String)"",TempTags+" onclick=\"gx.fn.checkboxClick(22, this, 'S', 'N','');gx.evt.onchange(this, event);\""+" onblur=\";gx.evt.onblur(this,22);\""});
			TempTags = " data-gxoch1=\"gx.fn.setControlValue('nIsMod_136_" + sGXsfl_18_idx + "',1);\""+"  onfocus=\"gx.evt.onfocus(this, 23,''"+",false,'"+sGXsfl_18_idx+"'"+",18)\"";
			/* Single line edit */
			ROClassString = "Attribute";
			// The score cell is numeric with picture ZZ9. ReadRow2R136 enforces the 0 to 999
			// range.
			Gridcoescala_coeRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtCoEPuntaje_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A1384CoEPuntaje), 3, 0, ",", "")),StringUtil.LTrim( ((edtCoEPuntaje_Enabled!=0) ? context.localUtil.Format( (decimal)(A1384CoEPuntaje), "ZZ9") : context.localUtil.Format( (decimal)(A1384CoEPuntaje), "ZZ9")))," inputmode=\"numeric\" pattern=\"[0-9]*\""+TempTags+" onchange=\"gx.num.valid_integer( this,'.');"+";gx.evt.onchange(this, event)\""+"  onblur=\"gx.num.valid_integer( this,'.');"+";gx.evt.onblur(this,23);\"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtCoEPuntaje_Jsonclick,(short)0,"Attribute","",ROClassString,"","",(short)(-1),(int)edtCoEPuntaje_Enabled,(short)0,"text","1",(short)52,"px",(short)17,"px",(short)3,(short)0,(short)0,(short)18,(short)1,(short)(-1),(short)0,(bool)true,"","right",(bool)false,""});
			// Hidden fields written between this call and the call with null belong to this row,
			// so an Ajax response can attach them to it.
			context.httpAjaxContext.ajax_sending_grid_row(Gridcoescala_coeRow);
			send_integrity_lvl_hashes2R136( ) ;
			// The row's old values and flags round-trip through these hidden fields, and
			// ReadRow2R136 reads them back by the same names on the next post.
			GXCCtl = "Z1374CoEId1_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1374CoEId1), 2, 0, ",", "")));
			GXCCtl = "Z1138CoENA_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( Z1138CoENA));
			GXCCtl = "Z1382CoEGrado_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( Z1382CoEGrado));
			GXCCtl = "Z1383CoEAclarac_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( Z1383CoEAclarac));
			GXCCtl = "Z1384CoEPuntaje_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1384CoEPuntaje), 3, 0, ",", "")));
			GXCCtl = "nRcdDeleted_136_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_136), 4, 0, ",", "")));
			GXCCtl = "nRcdExists_136_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_136), 4, 0, ",", "")));
			GXCCtl = "nIsMod_136_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_136), 4, 0, ",", "")));
			GXCCtl = "COEID_" + sGXsfl_18_idx;
			GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1373CoEId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "COEID1_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEId1_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "COEGRADO_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEGrado_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "COEACLARAC_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEAclarac_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "COENA_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(chkCoENA.Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "COEPUNTAJE_"+sGXsfl_18_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCoEPuntaje_Enabled), 5, 0, ".", "")));
			context.httpAjaxContext.ajax_sending_grid_row(null);
			// The row is added to the container last, after all its cells and hidden fields are
			// set.
			Gridcoescala_coeContainer.AddRow(Gridcoescala_coeRow);
		}

		/// <summary>
		/// Reads the next posted row. It advances the index, names the row's controls, restores
		/// their Enabled states, parses the cells and reads the round-tripped old values and flags.
		/// A line number outside 0 to 99, or a score outside 0 to 999, adds GXM_badnum on that
		/// cell, sets AnyError and stores 0. For example, a posted line number of 120 becomes 0
		/// with an error. The S/N flag becomes "S" only when the posted value is exactly "S".
		/// </summary>
		protected void ReadRow2R136( )
		{
			nGXsfl_18_idx = (int)(nGXsfl_18_idx+1);
			sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx), 4, 0), 4, "0");
			SubsflControlProps_18136( ) ;
			edtCoEId1_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEID1_"+sGXsfl_18_idx+"Enabled"), ",", "."));
			edtCoEGrado_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEGRADO_"+sGXsfl_18_idx+"Enabled"), ",", "."));
			edtCoEAclarac_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEACLARAC_"+sGXsfl_18_idx+"Enabled"), ",", "."));
			chkCoENA.Enabled = (int)(context.localUtil.CToN( cgiGet( "COENA_"+sGXsfl_18_idx+"Enabled"), ",", "."));
			edtCoEPuntaje_Enabled = (int)(context.localUtil.CToN( cgiGet( "COEPUNTAJE_"+sGXsfl_18_idx+"Enabled"), ",", "."));
			if ( ( ( context.localUtil.CToN( cgiGet( edtCoEId1_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtCoEId1_Internalname), ",", ".") > Convert.ToDecimal( 99 )) ) )
			{
				GXCCtl = "COEID1_" + sGXsfl_18_idx;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtCoEId1_Internalname;
				wbErr = true;
				A1374CoEId1 = 0;
			}
			else
			{
				A1374CoEId1 = (short)(context.localUtil.CToN( cgiGet( edtCoEId1_Internalname), ",", "."));
			}
			A1382CoEGrado = cgiGet( edtCoEGrado_Internalname);
			A1383CoEAclarac = cgiGet( edtCoEAclarac_Internalname);
			A1138CoENA = ((StringUtil.StrCmp(cgiGet( chkCoENA_Internalname), "S")==0) ? "S" : "N");
			if ( ( ( context.localUtil.CToN( cgiGet( edtCoEPuntaje_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtCoEPuntaje_Internalname), ",", ".") > Convert.ToDecimal( 999 )) ) )
			{
				GXCCtl = "COEPUNTAJE_" + sGXsfl_18_idx;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtCoEPuntaje_Internalname;
				wbErr = true;
				A1384CoEPuntaje = 0;
			}
			else
			{
				A1384CoEPuntaje = (short)(context.localUtil.CToN( cgiGet( edtCoEPuntaje_Internalname), ",", "."));
			}
			GXCCtl = "Z1374CoEId1_" + sGXsfl_18_idx;
			Z1374CoEId1 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "Z1138CoENA_" + sGXsfl_18_idx;
			Z1138CoENA = cgiGet( GXCCtl);
			GXCCtl = "Z1382CoEGrado_" + sGXsfl_18_idx;
			Z1382CoEGrado = cgiGet( GXCCtl);
			GXCCtl = "Z1383CoEAclarac_" + sGXsfl_18_idx;
			Z1383CoEAclarac = cgiGet( GXCCtl);
			GXCCtl = "Z1384CoEPuntaje_" + sGXsfl_18_idx;
			Z1384CoEPuntaje = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nRcdDeleted_136_" + sGXsfl_18_idx;
			nRcdDeleted_136 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nRcdExists_136_" + sGXsfl_18_idx;
			nRcdExists_136 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nIsMod_136_" + sGXsfl_18_idx;
			nIsMod_136 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
		}

		/// <summary>
		/// Remembers the line-number cell's initial Enabled state so init_level_properties136 can
		/// restore it before each row.
		/// </summary>
		protected void assign_properties_default( )
		{
			defedtCoEId1_Enabled = edtCoEId1_Enabled;
		}

		/// <summary>
		/// Runs only after a commit. For rows 0001 to nRC_GXsfl_18 it moves the staged ZT_ old
		/// values into the Z post values and removes the ZT_ entries, so the committed data becomes
		/// the baseline that SendRow2R136 re-sends.
		/// </summary>
		protected void ConfirmValues2R0( )
		{
			nGXsfl_18_idx = 0;
			sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx), 4, 0), 4, "0");
			SubsflControlProps_18136( ) ;
			while ( nGXsfl_18_idx < nRC_GXsfl_18 )
			{
				nGXsfl_18_idx = (int)(nGXsfl_18_idx+1);
				sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx), 4, 0), 4, "0");
				SubsflControlProps_18136( ) ;
				ChangePostValue( "Z1374CoEId1_"+sGXsfl_18_idx, cgiGet( "ZT_"+"Z1374CoEId1_"+sGXsfl_18_idx)) ;
				DeletePostValue( "ZT_"+"Z1374CoEId1_"+sGXsfl_18_idx) ;
				ChangePostValue( "Z1138CoENA_"+sGXsfl_18_idx, cgiGet( "ZT_"+"Z1138CoENA_"+sGXsfl_18_idx)) ;
				DeletePostValue( "ZT_"+"Z1138CoENA_"+sGXsfl_18_idx) ;
				ChangePostValue( "Z1382CoEGrado_"+sGXsfl_18_idx, cgiGet( "ZT_"+"Z1382CoEGrado_"+sGXsfl_18_idx)) ;
				DeletePostValue( "ZT_"+"Z1382CoEGrado_"+sGXsfl_18_idx) ;
				ChangePostValue( "Z1383CoEAclarac_"+sGXsfl_18_idx, cgiGet( "ZT_"+"Z1383CoEAclarac_"+sGXsfl_18_idx)) ;
				DeletePostValue( "ZT_"+"Z1383CoEAclarac_"+sGXsfl_18_idx) ;
				ChangePostValue( "Z1384CoEPuntaje_"+sGXsfl_18_idx, cgiGet( "ZT_"+"Z1384CoEPuntaje_"+sGXsfl_18_idx)) ;
				DeletePostValue( "ZT_"+"Z1384CoEPuntaje_"+sGXsfl_18_idx) ;
			}
		}

		public override void RenderHtmlHeaders( )
		{
			GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, false);
		}

		/// <summary>
		/// Writes the head section and opens the body and the post form. The body starts with
		/// opacity 0. The hidden _EventName, _EventGridId and _EventRowId fields are what Process
		/// reads on the next POST. The zero-height disabled submit button is part of the form
		/// markup.
		/// </summary>
		public override void RenderHtmlOpenForm( )
		{
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.WriteHtmlText( "<title>") ;
			context.SendWebValue( Form.Caption) ;
			context.WriteHtmlTextNl( "</title>") ;
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			if ( StringUtil.Len( sDynURL) > 0 )
			{
				context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
			}
			define_styles( ) ;
			MasterPageObj.master_styles();
			// json2.js is added only for the browser types and the version tested here; jquery.js
			// and gxgral.js are always added.
			if ( ( ( context.GetBrowserType( ) == 1 ) || ( context.GetBrowserType( ) == 5 ) ) && ( StringUtil.StrCmp(context.GetBrowserVersion( ), "7.0") == 0 ) )
			{
				context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 159740), false, true);
			}
			context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 159740), false, true);
			context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 159740), false, true);
			context.AddJavascriptSource("gxcfg.js", "?202611510191917", false, true);
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.WriteHtmlText( Form.Headerrawhtml) ;
			context.CloseHtmlHeader();
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			FormProcess = " data-HasEnter=\"true\" data-Skiponenter=\"false\"";
			context.WriteHtmlText( "<body ") ;
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			bodyStyle += "-moz-opacity:0;opacity:0;";
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) ) )
			{
				bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
			}
			context.WriteHtmlText( " class=\"Form\" style='"+bodyStyle+"'") ;
			context.WriteHtmlText( FormProcess+">") ;
			context.skipLines(1);
			context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"Form\" data-gx-class=\"Form\" novalidate action=\""+formatLink("coescala.aspx") +"\">") ;
			GxWebStd.gx_hidden_field( context, "_EventName", "");
			GxWebStd.gx_hidden_field( context, "_EventGridId", "");
			GxWebStd.gx_hidden_field( context, "_EventRowId", "");
			context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:block;height:0;border:0;padding:0\" disabled>") ;
			AssignProp("", false, "FORM", "Class", "Form", true);
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
		}

		/// <summary>
		/// Signs the scale key with the session key and writes it into the hsh hidden field.
		/// standaloneStartupServer rebuilds the same salt and the same ZZZ9-formatted key on POST,
		/// so any change to what is signed here must be made there too.
		/// </summary>
		protected void send_integrity_footer_hashes( )
		{
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			forbiddenHiddens = new GXProperties();
			forbiddenHiddens.Add("hshsalt", "hshCoEscala");
			forbiddenHiddens.Add("CoEId", context.localUtil.Format( (decimal)(A1373CoEId), "ZZZ9"));
			GxWebStd.gx_hidden_field( context, "hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
			GXUtil.WriteLogInfo("coescala:[ SendSecurityCheck value for]"+forbiddenHiddens.ToJSonString());
		}

		/// <summary>
		/// Writes the hidden fields that standaloneStartupServer reads on the next POST.
		/// nRC_GXsfl_18 receives the number of rows just rendered, for example 3 stored plus 5
		/// blank gives 8, so the next post reads exactly 8 rows.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			/* Send hidden variables. */
			/* Send saved values. */
			send_integrity_footer_hashes( ) ;
			GxWebStd.gx_hidden_field( context, "Z1373CoEId", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1373CoEId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z1134CoENom", StringUtil.RTrim( Z1134CoENom));
			GxWebStd.gx_hidden_field( context, "Z1135CoEComenta", StringUtil.RTrim( Z1135CoEComenta));
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsConfirmed), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsModified), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_18", StringUtil.LTrim( StringUtil.NToC( (decimal)(nGXsfl_18_idx), 8, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "COEID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1373CoEId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "COECANGRAD", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1385CoECanGrad), 2, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "COECANNA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1136CoECanNA), 2, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vGXBSCREEN", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gx_BScreen), 1, 0, ",", "")));
		}

		/// <summary>
		/// The closing hidden fields, focus control, Ajax key, security token, component and state
		/// data are written inside the form before it is closed, then the page scripts are
		/// included.
		/// </summary>
		public override void RenderHtmlCloseForm( )
		{
			SendCloseFormHiddens( ) ;
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			SendAjaxEncryptionKey();
			SendSecurityToken(sPrefix);
			SendComponentObjects();
			SendServerCommands();
			SendState();
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			context.WriteHtmlTextNl( "</form>") ;
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			include_jscripts( ) ;
		}

		/// <summary>
		/// Runs the startup and event dispatch, and returns 1 when the request is in Ajax call mode
		/// and 0 otherwise.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			standaloneStartup( ) ;
			gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
			return gxajaxcallmode ;
		}

		/// <summary>
		/// Wraps the drawn form in a div whose class is "gx-ct-body" followed by the form class (or
		/// "Form" when it is empty) with "-fx" appended.
		/// </summary>
		public override void RenderHtmlContent( )
		{
			context.WriteHtmlText( "<div") ;
			GxWebStd.ClassAttribute( context, "gx-ct-body "+(String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "Form" : Form.Class)+"-fx");
			context.WriteHtmlText( ">") ;
			Draw( ) ;
			context.WriteHtmlText( "</div>") ;
		}

		public override void DispatchEvents( )
		{
			Process( ) ;
		}

		public override bool HasEnterEvent( )
		{
			return true ;
		}

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		public override String GetSelfLink( )
		{
			return formatLink("coescala.aspx")  ;
		}

		public override String GetPgmname( )
		{
			return "CoEscala" ;
		}

		public override String GetPgmdesc( )
		{
			return "Escala de grados de competencias" ;
		}

		/// <summary>
		/// Clears the header's non-key values and counts, including the name and comment baselines,
		/// without touching the key.
		/// </summary>
		protected void InitializeNonKey2R135( )
		{
			A1134CoENom = "";
			AssignAttri("", false, "A1134CoENom", A1134CoENom);
			A1135CoEComenta = "";
			AssignAttri("", false, "A1135CoEComenta", A1135CoEComenta);
			A1385CoECanGrad = 0;
			n1385CoECanGrad = false;
			AssignAttri("", false, "A1385CoECanGrad", StringUtil.LTrimStr( (decimal)(A1385CoECanGrad), 2, 0));
			A1136CoECanNA = 0;
			n1136CoECanNA = false;
			AssignAttri("", false, "A1136CoECanNA", StringUtil.LTrimStr( (decimal)(A1136CoECanNA), 2, 0));
			Z1134CoENom = "";
			Z1135CoEComenta = "";
		}

		/// <summary>
		/// Resets the header completely. Key 0 with its null flag cleared is the state used for a
		/// new insert.
		/// </summary>
		protected void InitAll2R135( )
		{
			A1373CoEId = 0;
			n1373CoEId = false;
			AssignAttri("", false, "A1373CoEId", StringUtil.LTrimStr( (decimal)(A1373CoEId), 4, 0));
			InitializeNonKey2R135( ) ;
		}

		protected void StandaloneModalInsert( )
		{
		}

		/// <summary>
		/// Clears a grade line's non-key values and baselines. The S/N flag resets to "N" rather
		/// than empty.
		/// </summary>
		protected void InitializeNonKey2R136( )
		{
			A1382CoEGrado = "";
			A1383CoEAclarac = "";
			A1384CoEPuntaje = 0;
			A1138CoENA = "N";
			Z1138CoENA = "";
			Z1382CoEGrado = "";
			Z1383CoEAclarac = "";
			Z1384CoEPuntaje = 0;
		}

		protected void InitAll2R136( )
		{
			A1374CoEId1 = 0;
			InitializeNonKey2R136( ) ;
		}

		/// <summary>
		/// Restores the S/N flag to the initial value, which initialize sets to "N".
		/// </summary>
		protected void StandaloneModalInsert2R136( )
		{
			A1138CoENA = i1138CoENA;
		}

		/// <summary>
		/// Adds the theme style sheet and the form's own script sources. In single-page-app
		/// requests, output is enabled only while the scripts are registered and disabled again if
		/// it was off before.
		/// </summary>
		protected void define_styles( )
		{
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
			bool outputEnabled = isOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			idxLst = 1;
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( ((String)Form.Jscriptsrc.Item(idxLst))), "?202611510191922", true, true);
				idxLst = (int)(idxLst+1);
			}
			if ( ! outputEnabled )
			{
				if ( context.isSpaRequest( ) )
				{
					disableOutput();
				}
			}
			/* End function define_styles */
		}

		protected void include_jscripts( )
		{
			context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
			context.AddJavascriptSource("coescala.js", "?202611510191922", false, true);
			/* End function include_jscripts */
		}

		/// <summary>
		/// Before each row is read or drawn, the line-number cell's Enabled state is reset to the
		/// value recorded by assign_properties_default, so one row's state does not carry over to
		/// the next.
		/// </summary>
		protected void init_level_properties136( )
		{
			edtCoEId1_Enabled = defedtCoEId1_Enabled;
			AssignProp("", false, edtCoEId1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCoEId1_Enabled), 5, 0), !bGXsfl_18_Refreshing);
		}

		/// <summary>
		/// Base control names. The grid cell names set here are replaced with suffixed names by
		/// SubsflControlProps_18136 as soon as rows are processed.
		/// </summary>
		protected void init_default_properties( )
		{
			lblTextblockcoenom_Internalname = "TEXTBLOCKCOENOM";
			edtCoENom_Internalname = "COENOM";
			lblTextblockcoedes_Internalname = "TEXTBLOCKCOEDES";
			edtCoEComenta_Internalname = "COECOMENTA";
			edtCoEId1_Internalname = "COEID1";
			edtCoEGrado_Internalname = "COEGRADO";
			edtCoEAclarac_Internalname = "COEACLARAC";
			chkCoENA_Internalname = "COENA";
			edtCoEPuntaje_Internalname = "COEPUNTAJE";
			tblTable2_Internalname = "TABLE2";
			bttBtn_enter_Internalname = "BTN_ENTER";
			bttBtn_cancel_Internalname = "BTN_CANCEL";
			bttBtn_help_Internalname = "BTN_HELP";
			tblTable3_Internalname = "TABLE3";
			tblTable1_Internalname = "TABLE1";
			Form.Internalname = "FORM";
			subGridcoescala_coe_Internalname = "GRIDCOESCALA_COE";
		}

		/// <summary>
		/// Default control properties for every request. The grid's back color style is set to 2,
		/// which selects the header-style branch in SendRow2R136, and every input starts enabled
		/// until a mode-specific routine disables it.
		/// </summary>
		public override void initialize_properties( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_default_properties( ) ;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Textcolor = 0;
			Form.Backcolor = (int)(0xFFFFFF);
			Form.Caption = "Escala de grados de competencias";
			edtCoEPuntaje_Jsonclick = "";
			chkCoENA.Caption = "";
			edtCoEAclarac_Jsonclick = "";
			edtCoEGrado_Jsonclick = "";
			edtCoEId1_Jsonclick = "";
			subGridcoescala_coe_Class = "Grid";
			bttBtn_help_Visible = 1;
			bttBtn_cancel_Visible = 1;
			bttBtn_enter_Enabled = 1;
			bttBtn_enter_Visible = 1;
			subGridcoescala_coe_Allowcollapsing = 0;
			subGridcoescala_coe_Allowselection = 0;
			edtCoEPuntaje_Enabled = 1;
			chkCoENA.Enabled = 1;
			edtCoEAclarac_Enabled = 1;
			edtCoEGrado_Enabled = 1;
			edtCoEId1_Enabled = 1;
			subGridcoescala_coe_Sortable = 0;
			subGridcoescala_coe_Backcolorstyle = 2;
			subGridcoescala_coe_Header = "";
			edtCoEComenta_Enabled = 1;
			edtCoENom_Jsonclick = "";
			edtCoENom_Enabled = 1;
			context.GX_msglist.DisplayMode = 1;
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
		}

		protected void dynload_actions( )
		{
			/* End function dynload_actions */
		}

		/// <summary>
		/// Renders new blank grid rows in insert mode for the client. The loop runs from the posted
		/// index through nRC_GXsfl_18 inclusive. For example, a posted index of 9 with suffix 0009
		/// and a count of 10 sends rows 0009 and 0010. The rows are returned as the grid's JSON.
		/// </summary>
		protected void gxnrGridcoescala_coe_newrow( )
		{
			GxWebStd.set_html_headers( context, 0, "", "");
			Gx_mode = "INS";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			SubsflControlProps_18136( ) ;
			while ( nGXsfl_18_idx <= nRC_GXsfl_18 )
			{
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				standaloneNotModal2R136( ) ;
				standaloneModal2R136( ) ;
				init_web_controls( ) ;
				dynload_actions( ) ;
				SendRow2R136( ) ;
				nGXsfl_18_idx = (int)(nGXsfl_18_idx+1);
				sGXsfl_18_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_18_idx), 4, 0), 4, "0");
				SubsflControlProps_18136( ) ;
			}
			AddString( context.httpAjaxContext.getJSONContainerResponse( Gridcoescala_coeContainer)) ;
			/* End function gxnrGridcoescala_coe_newrow */
		}

		/// <summary>
		/// Names the S/N checkbox for the current row and defaults an empty flag to "N", as
		/// SendRow2R136 does before it renders each row.
		/// </summary>
		protected void init_web_controls( )
		{
			GXCCtl = "COENA_" + sGXsfl_18_idx;
			chkCoENA.Name = GXCCtl;
			chkCoENA.WebTags = "";
			chkCoENA.Caption = "";
			AssignProp("", false, chkCoENA_Internalname, "TitleCaption", chkCoENA.Caption, !bGXsfl_18_Refreshing);
			chkCoENA.CheckedValue = "N";
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1138CoENA)) )
			{
				A1138CoENA = "N";
			}
			/* End function init_web_controls */
		}

		/// <summary>
		/// Handler for the LSCR event: loads the record for the key the user entered, as an update
		/// when it exists and as an insert when it does not, and focuses the name field.
		/// </summary>
		protected void AfterKeyLoadScreen( )
		{
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			getEqualNoModal( ) ;
			GX_FocusControl = edtCoENom_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			standaloneNotModal( ) ;
			standaloneModal( ) ;
		}

		/// <summary>
		/// The mode tests compare Gx_mode exactly with the values this page sets: INS, UPD, DLT and
		/// DSP. Any other value, such as the empty string set in initialize, matches none of them.
		/// </summary>
		protected bool IsIns( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
		}

		protected bool IsDlt( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
		}

		protected bool IsUpd( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
		}

		protected bool IsDsp( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
		}

		public override bool SupportAjaxEvent( )
		{
			return true ;
		}

		public override String AjaxOnSessionTimeout( )
		{
			return "Warn" ;
		}

		/// <summary>
		/// Registers the Ajax events. Each event's metadata is given in two fragments that together
		/// form one object text. ENTER posts the whole form to UserMainFullajax, and REFRESH sends
		/// the scale key from COEID.
		/// </summary>
		public override void InitializeDynEvents( )
		{
			setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true}]");
			setEventMetadata("ENTER",",oparms:[]}");
			setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'A1373CoEId',fld:'COEID',pic:'ZZZ9'}]");
			setEventMetadata("REFRESH",",oparms:[]}");
			setEventMetadata("VALID_COEID1","{handler:'Valid_Coeid1',iparms:[]");
			setEventMetadata("VALID_COEID1",",oparms:[]}");
			setEventMetadata("NULL","{handler:'Valid_Coepuntaje',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
		}

		/// <summary>
		/// Flushes output and closes the read cursors. The database connections are closed only
		/// when this instance owns its context (IsMain).
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(5);
			pr_default.close(2);
			pr_default.close(3);
		}

		/// <summary>
		/// Allocates every buffer and wires the data store providers. The Object[][] passed for
		/// pr_default lists one entry per cursor, in the same order as
		/// coescala__default.getCursors, and getResults fills those arrays by position. The entries
		/// for cursors that return no columns are empty.
		/// </summary>
		public override void initialize( )
		{
			sPrefix = "";
			Z1134CoENom = "";
			Z1135CoEComenta = "";
			Z1138CoENA = "";
			Z1382CoEGrado = "";
			Z1383CoEAclarac = "";
			scmdbuf = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			Gx_mode = "";
			GXKey = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Form = new GXWebForm();
			GX_FocusControl = "";
			sStyleString = "";
			lblTextblockcoenom_Jsonclick = "";
			TempTags = "";
			A1134CoENom = "";
			lblTextblockcoedes_Jsonclick = "";
			ClassString = "";
			StyleString = "";
			A1135CoEComenta = "";
			Gridcoescala_coeContainer = new GXWebGrid( context);
			Gridcoescala_coeColumn = new GXWebColumn();
			A1382CoEGrado = "";
			A1383CoEAclarac = "";
			A1138CoENA = "";
			sMode136 = "";
			bttBtn_enter_Jsonclick = "";
			bttBtn_cancel_Jsonclick = "";
			bttBtn_help_Jsonclick = "";
			forbiddenHiddens = new GXProperties();
			hsh = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			GXCCtl = "";
			T002R5_A1385CoECanGrad = new short[1] ;
			T002R5_n1385CoECanGrad = new bool[] {false} ;
			T002R7_A1136CoECanNA = new short[1] ;
			T002R7_n1136CoECanNA = new bool[] {false} ;
			T002R12_A1373CoEId = new short[1] ;
			T002R12_n1373CoEId = new bool[] {false} ;
			T002R12_A1134CoENom = new String[] {""} ;
			T002R12_A1135CoEComenta = new String[] {""} ;
			T002R12_A1385CoECanGrad = new short[1] ;
			T002R12_n1385CoECanGrad = new bool[] {false} ;
			T002R12_A1136CoECanNA = new short[1] ;
			T002R12_n1136CoECanNA = new bool[] {false} ;
			T002R13_A1373CoEId = new short[1] ;
			T002R13_n1373CoEId = new bool[] {false} ;
			T002R9_A1373CoEId = new short[1] ;
			T002R9_n1373CoEId = new bool[] {false} ;
			T002R9_A1134CoENom = new String[] {""} ;
			T002R9_A1135CoEComenta = new String[] {""} ;
			sMode135 = "";
			T002R14_A1373CoEId = new short[1] ;
			T002R14_n1373CoEId = new bool[] {false} ;
			T002R15_A1373CoEId = new short[1] ;
			T002R15_n1373CoEId = new bool[] {false} ;
			T002R8_A1373CoEId = new short[1] ;
			T002R8_n1373CoEId = new bool[] {false} ;
			T002R8_A1134CoENom = new String[] {""} ;
			T002R8_A1135CoEComenta = new String[] {""} ;
			T002R16_A1373CoEId = new short[1] ;
			T002R16_n1373CoEId = new bool[] {false} ;
			T002R19_A1143CoCId = new int[1] ;
			T002R20_A1373CoEId = new short[1] ;
			T002R20_n1373CoEId = new bool[] {false} ;
			T002R21_A1373CoEId = new short[1] ;
			T002R21_n1373CoEId = new bool[] {false} ;
			T002R21_A1374CoEId1 = new short[1] ;
			T002R21_A1138CoENA = new String[] {""} ;
			T002R21_A1382CoEGrado = new String[] {""} ;
			T002R21_A1383CoEAclarac = new String[] {""} ;
			T002R21_A1384CoEPuntaje = new short[1] ;
			T002R22_A1373CoEId = new short[1] ;
			T002R22_n1373CoEId = new bool[] {false} ;
			T002R22_A1374CoEId1 = new short[1] ;
			T002R3_A1373CoEId = new short[1] ;
			T002R3_n1373CoEId = new bool[] {false} ;
			T002R3_A1374CoEId1 = new short[1] ;
			T002R3_A1138CoENA = new String[] {""} ;
			T002R3_A1382CoEGrado = new String[] {""} ;
			T002R3_A1383CoEAclarac = new String[] {""} ;
			T002R3_A1384CoEPuntaje = new short[1] ;
			T002R2_A1373CoEId = new short[1] ;
			T002R2_n1373CoEId = new bool[] {false} ;
			T002R2_A1374CoEId1 = new short[1] ;
			T002R2_A1138CoENA = new String[] {""} ;
			T002R2_A1382CoEGrado = new String[] {""} ;
			T002R2_A1383CoEAclarac = new String[] {""} ;
			T002R2_A1384CoEPuntaje = new short[1] ;
			T002R26_A1373CoEId = new short[1] ;
			T002R26_n1373CoEId = new bool[] {false} ;
			T002R26_A1374CoEId1 = new short[1] ;
			Gridcoescala_coeRow = new GXWebRow();
			subGridcoescala_coe_Linesclass = "";
			ROClassString = "";
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			i1138CoENA = "";
			pr_tellavio_master = new DataStoreProvider(context, new GeneXus.Programs.coescala__tellavio_master(),
				new Object[][] {
				}
			);
			pr_master = new DataStoreProvider(context, new GeneXus.Programs.coescala__master(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.coescala__default(),
				new Object[][] {
					new Object[] {
						T002R2_A1373CoEId, T002R2_A1374CoEId1, T002R2_A1138CoENA, T002R2_A1382CoEGrado, T002R2_A1383CoEAclarac, T002R2_A1384CoEPuntaje
					}
					, new Object[] {
						T002R3_A1373CoEId, T002R3_A1374CoEId1, T002R3_A1138CoENA, T002R3_A1382CoEGrado, T002R3_A1383CoEAclarac, T002R3_A1384CoEPuntaje
					}
					, new Object[] {
						T002R5_A1385CoECanGrad, T002R5_n1385CoECanGrad
					}
					, new Object[] {
						T002R7_A1136CoECanNA, T002R7_n1136CoECanNA
					}
					, new Object[] {
						T002R8_A1373CoEId, T002R8_A1134CoENom, T002R8_A1135CoEComenta
					}
					, new Object[] {
						T002R9_A1373CoEId, T002R9_A1134CoENom, T002R9_A1135CoEComenta
					}
					, new Object[] {
						T002R12_A1373CoEId, T002R12_A1134CoENom, T002R12_A1135CoEComenta, T002R12_A1385CoECanGrad, T002R12_n1385CoECanGrad, T002R12_A1136CoECanNA, T002R12_n1136CoECanNA
					}
					, new Object[] {
						T002R13_A1373CoEId
					}
					, new Object[] {
						T002R14_A1373CoEId
					}
					, new Object[] {
						T002R15_A1373CoEId
					}
					, new Object[] {
						T002R16_A1373CoEId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						T002R19_A1143CoCId
					}
					, new Object[] {
						T002R20_A1373CoEId
					}
					, new Object[] {
						T002R21_A1373CoEId, T002R21_A1374CoEId1, T002R21_A1138CoENA, T002R21_A1382CoEGrado, T002R21_A1383CoEAclarac, T002R21_A1384CoEPuntaje
					}
					, new Object[] {
						T002R22_A1373CoEId, T002R22_A1374CoEId1
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						T002R26_A1373CoEId, T002R26_A1374CoEId1
					}
				}
			);
			// The S/N flag starts as "N" in the current, baseline and initial values, matching the
			// default applied to new rows.
			Z1138CoENA = "N";
			A1138CoENA = "N";
			i1138CoENA = "N";
		}

		private short Z1373CoEId ;
		private short Z1374CoEId1 ;
		private short Z1384CoEPuntaje ;
		/// <summary>
		/// Per-row flags that round-trip through hidden fields: nRcdDeleted_136 marks a row for
		/// deletion, nRcdExists_136 marks a row already stored, and nIsMod_136 marks a row edited
		/// on the client.
		/// </summary>
		private short nRcdDeleted_136 ;
		private short nRcdExists_136 ;
		private short nIsMod_136 ;
		private short GxWebError ;
		/// <summary>
		/// 0 during screen setup and 1 during validation checks. standaloneModal2R136 defaults the
		/// S/N flag only while this is 0.
		/// </summary>
		private short Gx_BScreen ;
		private short gxcookieaux ;
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Error flag shared by every step. Once set to 1, the guarded steps skip their writes and
		/// EndLevel2R135 rolls back.
		/// </summary>
		private short AnyError ;
		/// <summary>
		/// The last action that drove the grid: 1 for Enter, 2 for a key load or navigation, and 3
		/// or 4 also checked in DrawControls.
		/// </summary>
		private short nKeyPressed ;
		private short initialized ;
		private short subGridcoescala_coe_Backcolorstyle ;
		private short subGridcoescala_coe_Sortable ;
		private short A1374CoEId1 ;
		private short A1384CoEPuntaje ;
		private short subGridcoescala_coe_Allowselection ;
		private short subGridcoescala_coe_Allowhovering ;
		private short subGridcoescala_coe_Allowcollapsing ;
		private short subGridcoescala_coe_Collapsed ;
		private short nBlankRcdCount136 ;
		private short RcdFound136 ;
		private short nBlankRcdUsr136 ;
		private short A1373CoEId ;
		private short A1385CoECanGrad ;
		private short A1136CoECanNA ;
		private short GX_JID ;
		private short Z1385CoECanGrad ;
		private short Z1136CoECanNA ;
		private short RcdFound135 ;
		private short nIsDirty_135 ;
		private short nIsDirty_136 ;
		private short subGridcoescala_coe_Backstyle ;
		private short gxajaxcallmode ;
		/// <summary>
		/// The number of grid rows to read from a post, restored from the hidden field of the same
		/// name.
		/// </summary>
		private int nRC_GXsfl_18 ;
		/// <summary>
		/// Set to 1 by EndLevel2R135 after a commit and reset by AfterTrn once the success message
		/// is shown.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Current grid row index, kept together with the four-digit suffix in sGXsfl_18_idx; each
		/// helper that moves to a row updates both.
		/// </summary>
		private int nGXsfl_18_idx=1 ;
		private int edtCoENom_Enabled ;
		private int edtCoEComenta_Enabled ;
		private int edtCoEId1_Enabled ;
		private int edtCoEGrado_Enabled ;
		private int edtCoEAclarac_Enabled ;
		private int edtCoEPuntaje_Enabled ;
		private int subGridcoescala_coe_Selectedindex ;
		private int subGridcoescala_coe_Selectioncolor ;
		private int subGridcoescala_coe_Hoveringcolor ;
		private int fRowAdded ;
		private int bttBtn_enter_Visible ;
		private int bttBtn_enter_Enabled ;
		private int bttBtn_cancel_Visible ;
		private int bttBtn_help_Visible ;
		private int subGridcoescala_coe_Backcolor ;
		private int subGridcoescala_coe_Allbackcolor ;
		private int defedtCoEId1_Enabled ;
		private int idxLst ;
		private long GRIDCOESCALA_COE_nFirstRecordOnPage ;
		private String sPrefix ;
		private String Z1134CoENom ;
		private String Z1135CoEComenta ;
		private String Z1138CoENA ;
		private String Z1382CoEGrado ;
		private String Z1383CoEAclarac ;
		private String sGXsfl_18_idx="0001" ;
		private String scmdbuf ;
		private String gxfirstwebparm ;
		private String gxfirstwebparm_bkp ;
		/// <summary>
		/// Current transaction mode, one of INS, UPD, DLT or DSP. It is sent to and read back from
		/// the hidden Mode field.
		/// </summary>
		private String Gx_mode ;
		private String GXKey ;
		private String PreviousTooltip ;
		private String PreviousCaption ;
		private String GX_FocusControl ;
		private String edtCoENom_Internalname ;
		private String sStyleString ;
		private String tblTable1_Internalname ;
		private String tblTable2_Internalname ;
		private String lblTextblockcoenom_Internalname ;
		private String lblTextblockcoenom_Jsonclick ;
		private String TempTags ;
		private String A1134CoENom ;
		private String edtCoENom_Jsonclick ;
		private String lblTextblockcoedes_Internalname ;
		private String lblTextblockcoedes_Jsonclick ;
		private String ClassString ;
		private String StyleString ;
		private String edtCoEComenta_Internalname ;
		private String A1135CoEComenta ;
		private String subGridcoescala_coe_Header ;
		private String A1382CoEGrado ;
		private String A1383CoEAclarac ;
		private String A1138CoENA ;
		private String sMode136 ;
		private String edtCoEId1_Internalname ;
		private String edtCoEGrado_Internalname ;
		private String edtCoEAclarac_Internalname ;
		private String chkCoENA_Internalname ;
		private String edtCoEPuntaje_Internalname ;
		private String tblTable3_Internalname ;
		private String bttBtn_enter_Internalname ;
		private String bttBtn_enter_Jsonclick ;
		private String bttBtn_cancel_Internalname ;
		private String bttBtn_cancel_Jsonclick ;
		private String bttBtn_help_Internalname ;
		private String bttBtn_help_Jsonclick ;
		private String hsh ;
		private String sEvt ;
		private String EvtGridId ;
		private String EvtRowId ;
		private String sEvtType ;
		private String endTrnMsgTxt ;
		private String endTrnMsgCod ;
		private String GXCCtl ;
		private String sMode135 ;
		private String sGXsfl_18_fel_idx="0001" ;
		private String subGridcoescala_coe_Class ;
		private String subGridcoescala_coe_Linesclass ;
		private String ROClassString ;
		private String edtCoEId1_Jsonclick ;
		private String edtCoEGrado_Jsonclick ;
		private String edtCoEAclarac_Jsonclick ;
		private String edtCoEPuntaje_Jsonclick ;
		private String sDynURL ;
		private String FormProcess ;
		private String bodyStyle ;
		private String i1138CoENA ;
		private String subGridcoescala_coe_Internalname ;
		private bool entryPointCalled ;
		private bool toggleJsOutput ;
		private bool wbErr ;
		private bool bGXsfl_18_Refreshing=false ;
		private bool n1373CoEId ;
		private bool n1385CoECanGrad ;
		private bool n1136CoECanNA ;
		private GXProperties forbiddenHiddens ;
		private GXWebGrid Gridcoescala_coeContainer ;
		private GXWebRow Gridcoescala_coeRow ;
		private GXWebColumn Gridcoescala_coeColumn ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private GXCheckbox chkCoENA ;
		private IDataStoreProvider pr_default ;
		private short[] T002R5_A1385CoECanGrad ;
		private bool[] T002R5_n1385CoECanGrad ;
		private short[] T002R7_A1136CoECanNA ;
		private bool[] T002R7_n1136CoECanNA ;
		private short[] T002R12_A1373CoEId ;
		private bool[] T002R12_n1373CoEId ;
		private String[] T002R12_A1134CoENom ;
		private String[] T002R12_A1135CoEComenta ;
		private short[] T002R12_A1385CoECanGrad ;
		private bool[] T002R12_n1385CoECanGrad ;
		private short[] T002R12_A1136CoECanNA ;
		private bool[] T002R12_n1136CoECanNA ;
		private short[] T002R13_A1373CoEId ;
		private bool[] T002R13_n1373CoEId ;
		private short[] T002R9_A1373CoEId ;
		private bool[] T002R9_n1373CoEId ;
		private String[] T002R9_A1134CoENom ;
		private String[] T002R9_A1135CoEComenta ;
		private short[] T002R14_A1373CoEId ;
		private bool[] T002R14_n1373CoEId ;
		private short[] T002R15_A1373CoEId ;
		private bool[] T002R15_n1373CoEId ;
		private short[] T002R8_A1373CoEId ;
		private bool[] T002R8_n1373CoEId ;
		private String[] T002R8_A1134CoENom ;
		private String[] T002R8_A1135CoEComenta ;
		private short[] T002R16_A1373CoEId ;
		private bool[] T002R16_n1373CoEId ;
		private int[] T002R19_A1143CoCId ;
		private short[] T002R20_A1373CoEId ;
		private bool[] T002R20_n1373CoEId ;
		private short[] T002R21_A1373CoEId ;
		private bool[] T002R21_n1373CoEId ;
		private short[] T002R21_A1374CoEId1 ;
		private String[] T002R21_A1138CoENA ;
		private String[] T002R21_A1382CoEGrado ;
		private String[] T002R21_A1383CoEAclarac ;
		private short[] T002R21_A1384CoEPuntaje ;
		private short[] T002R22_A1373CoEId ;
		private bool[] T002R22_n1373CoEId ;
		private short[] T002R22_A1374CoEId1 ;
		private short[] T002R3_A1373CoEId ;
		private bool[] T002R3_n1373CoEId ;
		private short[] T002R3_A1374CoEId1 ;
		private String[] T002R3_A1138CoENA ;
		private String[] T002R3_A1382CoEGrado ;
		private String[] T002R3_A1383CoEAclarac ;
		private short[] T002R3_A1384CoEPuntaje ;
		private short[] T002R2_A1373CoEId ;
		private bool[] T002R2_n1373CoEId ;
		private short[] T002R2_A1374CoEId1 ;
		private String[] T002R2_A1138CoENA ;
		private String[] T002R2_A1382CoEGrado ;
		private String[] T002R2_A1383CoEAclarac ;
		private short[] T002R2_A1384CoEPuntaje ;
		private short[] T002R26_A1373CoEId ;
		private bool[] T002R26_n1373CoEId ;
		private short[] T002R26_A1374CoEId1 ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
		private GXWebForm Form ;
	}

	/// <summary>
	/// Helper for a named data store on which this page defines no cursors, so its provider has
	/// nothing to execute.
	/// </summary>
	public class coescala__tellavio_master : IDataStoreHelper
	{
		public String getDataStoreName( )
		{
			return "TELLAVIO_MASTER" ;
		}

		public Cursor[] getCursors( )
		{
			return new Cursor[] {} ;
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

	}

	/// <summary>
	/// Helper for the Master data store, likewise with no cursors.
	/// </summary>
	public class coescala__master : IDataStoreHelper
	{
		public String getDataStoreName( )
		{
			return "Master" ;
		}

		public Cursor[] getCursors( )
		{
			return new Cursor[] {} ;
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

	}

	/// <summary>
	/// Defines every SQL statement used through pr_default. Each statement's position in the
	/// returned array is the number passed to pr_default.execute, readNext and close; for example,
	/// execute(14) runs T002R20. Inserting or removing an entry renumbers every later cursor.
	/// </summary>
	public class coescala__default : IDataStoreHelper
	{
		public String getDataStoreName( )
		{
			return "Default" ;
		}

		public Cursor[] getCursors( )
		{
			// A nullable CoEId parameter takes two execute arguments, its null flag and its value.
			// That is why, for example, cursor 11 receives four arguments for its three
			// parameters.
			ParDef[] prmCoEId = new ParDef[] {
			new ParDef("CoEId"){Nullable=true}
			};
			ParDef[] prmCoEIdCoEId1 = new ParDef[] {
			new ParDef("CoEId"){Nullable=true} ,
			new ParDef("CoEId1")
			};
			ParDef[] prmT002R16 = new ParDef[] {
			new ParDef("CoENom") ,
			new ParDef("CoEComenta")
			};
			ParDef[] prmT002R17 = new ParDef[] {
			new ParDef("CoENom") ,
			new ParDef("CoEComenta") ,
			new ParDef("CoEId"){Nullable=true}
			};
			ParDef[] prmT002R23 = new ParDef[] {
			new ParDef("CoEId"){Nullable=true} ,
			new ParDef("CoEId1") ,
			new ParDef("CoENA") ,
			new ParDef("CoEGrado") ,
			new ParDef("CoEAclarac") ,
			new ParDef("CoEPuntaje")
			};
			ParDef[] prmT002R24 = new ParDef[] {
			new ParDef("CoENA") ,
			new ParDef("CoEGrado") ,
			new ParDef("CoEAclarac") ,
			new ParDef("CoEPuntaje") ,
			new ParDef("CoEId"){Nullable=true} ,
			new ParDef("CoEId1")
			};
			// Positions: 0 locks a line, 1 reads a line, 2 and 3 count the lines and the S-flagged
			// lines, 4 locks the header, 5 reads the header, 6 reads the header with both counts,
			// 7 checks that the header exists, 8 and 9 find the next and previous key, 10 inserts
			// a header and returns its key, 11 updates it, 12 deletes it, 13 checks for
			// references, 14 lists all keys, 15 to 19 read, check, insert, update and delete a
			// line, and 20 lists a scale's lines.
			return new Cursor[] {
				new ForEachCursor("T002R2", "SELECT CoEId, CoEId1, CoENA, CoEGrado, CoEAclarac, CoEPuntaje FROM CoEscal1 WHERE CoEId = :CoEId AND CoEId1 = :CoEId1 FOR UPDATE NOWAIT", prmCoEIdCoEId1)
				,new ForEachCursor("T002R3", "SELECT CoEId, CoEId1, CoENA, CoEGrado, CoEAclarac, CoEPuntaje FROM CoEscal1 WHERE CoEId = :CoEId AND CoEId1 = :CoEId1", prmCoEIdCoEId1)
				,new ForEachCursor("T002R5", "SELECT COUNT(*) AS CoECanGrad FROM CoEscal1 WHERE CoEId = :CoEId", prmCoEId)
				,new ForEachCursor("T002R7", "SELECT COUNT(*) AS CoECanNA FROM CoEscal1 WHERE CoEId = :CoEId AND CoENA = 'S'", prmCoEId)
				,new ForEachCursor("T002R8", "SELECT CoEId, CoENom, CoEComenta FROM CoEscala WHERE CoEId = :CoEId FOR UPDATE NOWAIT", prmCoEId)
				,new ForEachCursor("T002R9", "SELECT CoEId, CoENom, CoEComenta FROM CoEscala WHERE CoEId = :CoEId", prmCoEId)
				,new ForEachCursor("T002R12", "SELECT TM1.CoEId, TM1.CoENom, TM1.CoEComenta, (SELECT COUNT(*) FROM CoEscal1 T2 WHERE T2.CoEId = TM1.CoEId) AS CoECanGrad, (SELECT COUNT(*) FROM CoEscal1 T3 WHERE T3.CoEId = TM1.CoEId AND T3.CoENA = 'S') AS CoECanNA FROM CoEscala TM1 WHERE TM1.CoEId = :CoEId ORDER BY TM1.CoEId", prmCoEId)
				,new ForEachCursor("T002R13", "SELECT CoEId FROM CoEscala WHERE CoEId = :CoEId", prmCoEId)
				,new ForEachCursor("T002R14", "SELECT CoEId FROM CoEscala WHERE CoEId > :CoEId ORDER BY CoEId", prmCoEId)
				,new ForEachCursor("T002R15", "SELECT CoEId FROM CoEscala WHERE CoEId < :CoEId ORDER BY CoEId DESC", prmCoEId)
				,new ForEachCursor("T002R16", "INSERT INTO CoEscala(CoENom, CoEComenta) VALUES(:CoENom, :CoEComenta) RETURNING CoEId", prmT002R16)
				,new UpdateCursor("T002R17", "UPDATE CoEscala SET CoENom=:CoENom, CoEComenta=:CoEComenta WHERE CoEId = :CoEId", prmT002R17)
				,new UpdateCursor("T002R18", "DELETE FROM CoEscala WHERE CoEId = :CoEId", prmCoEId)
				,new ForEachCursor("T002R19", "SELECT CoCId FROM CoDiccionario WHERE CoEId = :CoEId LIMIT 1", prmCoEId)
				,new ForEachCursor("T002R20", "SELECT CoEId FROM CoEscala ORDER BY CoEId", new ParDef[] {})
				,new ForEachCursor("T002R21", "SELECT CoEId, CoEId1, CoENA, CoEGrado, CoEAclarac, CoEPuntaje FROM CoEscal1 WHERE CoEId = :CoEId AND CoEId1 = :CoEId1 ORDER BY CoEId, CoEId1", prmCoEIdCoEId1)
				,new ForEachCursor("T002R22", "SELECT CoEId, CoEId1 FROM CoEscal1 WHERE CoEId = :CoEId AND CoEId1 = :CoEId1", prmCoEIdCoEId1)
				,new UpdateCursor("T002R23", "INSERT INTO CoEscal1(CoEId, CoEId1, CoENA, CoEGrado, CoEAclarac, CoEPuntaje) VALUES(:CoEId, :CoEId1, :CoENA, :CoEGrado, :CoEAclarac, :CoEPuntaje)", prmT002R23)
				,new UpdateCursor("T002R24", "UPDATE CoEscal1 SET CoENA=:CoENA, CoEGrado=:CoEGrado, CoEAclarac=:CoEAclarac, CoEPuntaje=:CoEPuntaje WHERE CoEId = :CoEId AND CoEId1 = :CoEId1", prmT002R24)
				,new UpdateCursor("T002R25", "DELETE FROM CoEscal1 WHERE CoEId = :CoEId AND CoEId1 = :CoEId1", prmCoEIdCoEId1)
				,new ForEachCursor("T002R26", "SELECT CoEId, CoEId1 FROM CoEscal1 WHERE CoEId = :CoEId ORDER BY CoEId, CoEId1", prmCoEId)
			};
		}

		/// <summary>
		/// Copies the current result row into the buffers registered in initialize, switching on
		/// the cursor position. Column numbers follow each SELECT list starting at 1. Cursors that
		/// only write have no case here.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					case 1 :
					// Cursors 0, 1 and 15 share the same six-column line layout, so they fill
					// their buffers the same way.
					case 15 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((short[]) buf[1])[0] = rslt.getShort(2) ;
						((String[]) buf[2])[0] = rslt.getString(3) ;
						((String[]) buf[3])[0] = rslt.getString(4) ;
						((String[]) buf[4])[0] = rslt.getString(5) ;
						((short[]) buf[5])[0] = rslt.getShort(6) ;
						return;
					case 2 :
					// The two count cursors also record whether the count came back null, filling
					// the paired null-flag buffer.
					case 3 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((bool[]) buf[1])[0] = rslt.wasNull(1) ;
						return;
					case 4 :
					case 5 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((String[]) buf[1])[0] = rslt.getString(2) ;
						((String[]) buf[2])[0] = rslt.getString(3) ;
						return;
					// Cursor 6 puts the two counts in columns 4 and 5, so their null flags go to
					// buffers 4 and 6, next to each count.
					case 6 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((String[]) buf[1])[0] = rslt.getString(2) ;
						((String[]) buf[2])[0] = rslt.getString(3) ;
						((short[]) buf[3])[0] = rslt.getShort(4) ;
						((bool[]) buf[4])[0] = rslt.wasNull(4) ;
						((short[]) buf[5])[0] = rslt.getShort(5) ;
						((bool[]) buf[6])[0] = rslt.wasNull(5) ;
						return;
					case 7 :
					case 8 :
					case 9 :
					case 10 :
					// Cursor 10 is the header INSERT; its single column is the key returned by
					// RETURNING, which Insert2R135 copies into the key field.
					case 14 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						return;
					case 13 :
						((int[]) buf[0])[0] = rslt.getInt(1) ;
						return;
					case 16 :
					case 20 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((short[]) buf[1])[0] = rslt.getShort(2) ;
						return;
			}
		}

	}

}
