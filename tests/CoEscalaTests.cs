/*
 * Drives the competency-scale page over HTTP and checks both its answers and the database. Most
 * tests take a page's fields from a GET through user, edit them with the PageClient helpers and
 * post them back. They then check the status, hidden fields, messages or JSON of the answer, and
 * query CoEscala and its grades in CoEscal1. Each test finds its scale by a name from
 * PageClient.NewName or by the id its SQL reads back. Ajax calls must carry the
 * AJAX_SECURITY_TOKEN that the page wrote into its form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace TELLAVIO.Tests
{
	public class CoEscalaTests
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so no two tests share this
		/// client or anything it keeps between its requests.
		/// </summary>
		readonly PageClient user = new PageClient( );

		[Fact]
		public void NewForm_OpensInInsertModeWithFiveBlankGrades( )
		{
			Answer answer = user.Get( );
			Dictionary<string, string> fields = answer.Fields( );

			Assert.Equal( HttpStatusCode.OK, answer.Status );
			Assert.Contains( "<title>Escala de grados de competencias</title>", answer.Body );
			Assert.Contains( "Nombre de la escala", answer.Body );
			Assert.Matches( "<input type=\"text\" id=\"COENOM\"[^>]* maxlength=\"30\"", answer.Body );
			Assert.Contains( "<textarea id=\"COECOMENTA\"", answer.Body );
			Assert.Equal( "INS", fields["Mode"] );
			Assert.NotEmpty( fields["hsh"] );
			// The new form's grid holds five blank rows, whose controls end in 0001 to 0005; the
			// check below makes sure there is no sixth.
			Assert.Equal( "5", fields["nRC_GXsfl_18"] );
			for ( int row = 1; row <= 5; row++ )
			{
				Assert.Equal( "0", fields["COEID1_000" + row] );
				// A blank row has key 0 and nRcdExists 0; a stored grade shows 1 there, as
				// LoadForUpdate_AnswersTheScaleEditableWithItsStoredGrades expects.
				Assert.Equal( "0", fields["nRcdExists_136_000" + row] );
			}
			Assert.False( fields.ContainsKey( "COEID1_0006" ) );
			foreach ( string button in new[] { "Confirmar", "Cancelar", "Ayuda" } )
				Assert.Contains( "value=\"" + button + "\"", answer.Body );
		}

		[Fact]
		public void Add_StoresTheScaleAndItsGradesAsTyped( )
		{
			string name = PageClient.NewName( );
			// The form starts from the fields of a fresh GET, so the post carries the hidden state
			// that page wrote, such as Mode and hsh, with the name, comment and grades filled in.
			Answer answer = user.Post( PageClient.Form( user.Get( ).Fields( ), name, "Escala de prueba", PageClient.ThreeGrades ) );

			Assert.Contains( PageClient.Added, answer.Messages( ) );
			Assert.Equal( "INS", answer.Fields( )["Mode"] );
			// After an insert the page stays in insert mode with a blank name.
			Assert.Equal( "", answer.Fields( )["COENOM"] );
			short coEId = Convert.ToInt16( Db.Scalar( "SELECT CoEId FROM CoEscala WHERE CoENom = @p0 AND CoEComenta = 'Escala de prueba'", name ) );
			// Each grade reads as id, grade, description, flag and puntaje; in the update test {
			// 7, "Nuevo", "Agregado", true, 70 } comes back as "7 Nuevo Agregado S 70", so true is
			// stored as S and false as N.
			Assert.Equal( new[] { "1 Alto Lo supera N 100", "2 Medio Lo cumple S 50", "3 Bajo No lo cumple N 10" }, Db.Grades( coEId ) );
		}

		[Fact]
		public void Add_ACommentAsLongAsItsFieldAllowsWithLineBreaks_IsStored( )
		{
			string name = PageClient.NewName( );
			// Five lines of 98 x's, each ended by a line break, then "fin01": 5 × 99 + 5 = 500
			// characters, counting each break as one. The test types the breaks as \r\n and cgiGet
			// folds each back to \n, so the stored text must equal comment exactly.
			string comment = String.Concat( Enumerable.Repeat( new string( 'x', 98 ) + "\n", 5 ) ) + "fin01";
			Answer answer = user.Post( PageClient.Form( user.Get( ).Fields( ), name, comment.Replace( "\n", "\r\n" ) ) );

			Assert.Contains( PageClient.Added, answer.Messages( ) );
			Assert.Equal( comment, Db.Scalar( "SELECT CoEComenta FROM CoEscala WHERE CoENom = @p0", name ) );
		}

		[Theory]
		[InlineData( 1, 1000, "COEPUNTAJE_0001" )]
		[InlineData( 100, 1, "COEID1_0001" )]
		public void Add_OutOfRangeNumber_IsRefusedOnItsFieldAndStoresNothing( int id, int puntaje, string field )
		{
			string name = PageClient.NewName( );
			Answer answer = user.Post( PageClient.Form( user.Get( ).Fields( ), name, "x", new Object[] { id, "Alto", "x", false, puntaje } ) );

			// Each case puts one out-of-range value in the first grade row, a puntaje of 1000 or
			// an id of 100. It expects the error to name that row's field and no scale row with
			// that name to be stored.
			Assert.Contains( "Número no válido @" + field, answer.Messages( ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = @p0", name ) );
		}

		[Fact]
		public void Add_SameGradeIdTwice_RollsBackTheScaleToo( )
		{
			string name = PageClient.NewName( );
			// Both grades use id 4. In DataStoreProvider a duplicate key (SQLSTATE 23505) rolls
			// back to the savepoint and leaves status 1 instead of throwing. The scale's own
			// insert must be undone as well, and the form must keep the second row as typed.
			Answer answer = user.Post( PageClient.Form( user.Get( ).Fields( ), name, "x", new Object[] { 4, "Alto", "a", false, 1 }, new Object[] { 4, "Bajo", "b", false, 2 } ) );

			Assert.Contains( "El registro ya existe", answer.Messages( ) );
			Assert.DoesNotContain( PageClient.Added, answer.Messages( ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = @p0", name ) );
			Assert.Equal( "Bajo", answer.Fields( )["COEGRADO_0002"] );
		}

		[Fact]
		public void Post_WithAKeyThatDoesNotMatchTheHash_IsForbidden( )
		{
			short other = user.AddScale( PageClient.NewName( ) );
			Dictionary<string, string> fields = PageClient.Form( user.Get( ).Fields( ), "Cambiada", "x", PageClient.ThreeGrades );
			// The hsh field came from a form in insert mode; switching it to update mode on
			// another scale's id, as COEID and as Z1373CoEId, must make the page refuse the post
			// with 403 and write no form.
			fields["COEID"] = other.ToString( );
			fields["Mode"] = "UPD";
			fields["Z1373CoEId"] = other.ToString( );

			Answer answer = user.Post( fields );

			Assert.Equal( HttpStatusCode.Forbidden, answer.Status );
			Assert.DoesNotContain( "<form", answer.Body );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = 'Cambiada'" ) );
		}

		[Fact]
		public void View_ShowsTheScaleReadOnlyWithoutConfirm( )
		{
			string name = PageClient.NewName( );
			short coEId = user.AddScale( name );

			// The viewer mode with a scale's id opens it for display: its fields are read-only and
			// there is no Confirmar button.
			Answer answer = user.Get( "?viewer," + coEId );
			Dictionary<string, string> fields = answer.Fields( );

			Assert.Equal( "DSP", fields["Mode"] );
			Assert.Equal( name, fields["COENOM"] );
			Assert.Matches( "<input type=\"text\" id=\"COENOM\"[^>]* readonly", answer.Body );
			Assert.Equal( "Comentario", fields["COECOMENTA"] );
			// The scale was added with three grades; the fourth row is a blank one for a new
			// grade.
			Assert.Equal( new[] { "Alto", "Medio", "Bajo", "" }, new[] { 1, 2, 3, 4 }.Select( row => fields["COEGRADO_000" + row] ) );
			Assert.Equal( "S", fields["COENA_0002"] );
			Assert.DoesNotContain( "value=\"Confirmar\"", answer.Body );
		}

		[Fact]
		public void LoadForUpdate_AnswersTheScaleEditableWithItsStoredGrades( )
		{
			string name = PageClient.NewName( );
			short coEId = user.AddScale( name );

			Answer answer = user.LoadForUpdate( coEId );
			Dictionary<string, string> fields = answer.Fields( );

			Assert.Equal( "UPD", fields["Mode"] );
			Assert.Equal( name, fields["COENOM"] );
			Assert.DoesNotMatch( "<input type=\"text\" id=\"COENOM\"[^>]* readonly", answer.Body );
			Assert.Contains( "value=\"Confirmar\"", answer.Body );
			// Stored grades are flagged 1 and the blank row 0, and an existing grade's id is not
			// editable.
			Assert.Equal( new[] { "1", "1", "1", "0" }, new[] { 1, 2, 3, 4 }.Select( row => fields["nRcdExists_136_000" + row] ) );
			Assert.Equal( "0", fields["COEID1_0001Enabled"] );
		}

		[Fact]
		public void Update_ChangesAddsAndDeletesGrades( )
		{
			short coEId = user.AddScale( PageClient.NewName( ) );
			Dictionary<string, string> fields = user.LoadForUpdate( coEId ).Fields( );
			string name = PageClient.NewName( );
			fields["COENOM"] = name;
			// This event name runs the Enter event; in a full-ajax call FullAjaxEvent looks it up
			// as "ENTER", dropping the first character and any trailing dots.
			fields["_EventName"] = "EENTER.";
			fields["COEPUNTAJE_0001"] = "111";
			// A changed row is marked through nIsMod, as the data-gxoch1 script checked in
			// NewRows_AnswerBlankRowsAsJson does in the browser. Here row 1 is flagged by hand,
			// and nRcdDeleted flags row 2 for removal.
			fields["nIsMod_136_0001"] = "1";
			fields["nRcdDeleted_136_0002"] = "1";
			PageClient.Grade( fields, 4, new Object[] { 7, "Nuevo", "Agregado", true, 70 } );

			Answer answer = user.Post( fields );

			Assert.Contains( "Los datos han sido modificados.", answer.Messages( ) );
			Assert.Equal( name, Db.Scalar( "SELECT RTRIM(CoENom) FROM CoEscala WHERE CoEId = @p0", coEId ) );
			// Grade 1 carries the new puntaje, grade 2 is gone, grade 3 is kept, and the grade
			// typed into blank row 4 is added with S for true.
			Assert.Equal( new[] { "1 Alto Lo supera N 111", "3 Bajo No lo cumple N 10", "7 Nuevo Agregado S 70" }, Db.Grades( coEId ) );
		}

		[Theory]
		[InlineData( "UPDATE CoEscala SET CoENom = 'Otro usuario' WHERE CoEId = @p0", "CoEscala fue modificado por otro usuario" )]
		[InlineData( "UPDATE CoEscal1 SET CoEPuntaje = 5 WHERE CoEId = @p0 AND CoEId1 = 1", "CoEscal1 fue modificado por otro usuario" )]
		[InlineData( "DELETE FROM CoEscal1 WHERE CoEId = @p0; DELETE FROM CoEscala WHERE CoEId = @p0", "El registro fue eliminado por otro usuario" )]
		public void Update_OfAScaleChangedMeanwhile_StoresNothing( string meanwhile, string message )
		{
			short coEId = user.AddScale( PageClient.NewName( ) );
			Dictionary<string, string> fields = user.LoadForUpdate( coEId ).Fields( );
			// The change lands after the form was loaded and before it is posted, so the values
			// the form carries no longer match the stored rows. The three cases change the scale,
			// change one grade, or delete both. The message must say which, and neither the new
			// name nor a puntaje of 1 may be stored.
			Db.Scalar( meanwhile, coEId );
			string name = PageClient.NewName( );
			fields["COENOM"] = name;
			fields["COEPUNTAJE_0001"] = "1";
			fields["nIsMod_136_0001"] = "1";
			fields["_EventName"] = "EENTER.";

			Answer answer = user.Post( fields );

			Assert.Contains( message, answer.Messages( ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = @p0", name ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscal1 WHERE CoEId = @p0 AND CoEPuntaje = 1", coEId ) );
		}

		[Fact]
		public void Update_OfAScaleLockedByAnotherUser_StoresNothing( )
		{
			string name = PageClient.NewName( );
			short coEId = user.AddScale( name );
			Dictionary<string, string> fields = user.LoadForUpdate( coEId ).Fields( );
			fields["COENOM"] = PageClient.NewName( );
			fields["_EventName"] = "EENTER.";

			Answer answer;
			// Another connection holds a row lock on the scale (FOR UPDATE) until its transaction
			// is disposed, which rolls it back, so the post has to happen inside this block. In
			// DataStoreProvider a lock that can't be taken (SQLSTATE 55P03) leaves status 103
			// instead of throwing.
			using ( NpgsqlConnection other = Db.Open( ) )
			using ( NpgsqlTransaction lockHolder = other.BeginTransaction( ) )
			{
				new NpgsqlCommand( "SELECT CoEId FROM CoEscala WHERE CoEId = " + coEId + " FOR UPDATE", other, lockHolder ).ExecuteScalar( );
				answer = user.Post( fields );
			}

			Assert.Contains( "CoEscala está bloqueado por otro usuario", answer.Messages( ) );
			// The name typed into the form must not have replaced the stored one.
			Assert.Equal( name, Db.Scalar( "SELECT RTRIM(CoENom) FROM CoEscala WHERE CoEId = @p0", coEId ) );
		}

		[Fact]
		public void Delete_RemovesTheScaleAndItsGrades( )
		{
			short coEId = user.AddScale( PageClient.NewName( ) );
			Answer answer = user.Delete( coEId );

			Assert.Contains( "Los datos han sido eliminados.", answer.Messages( ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoEId = @p0", coEId ) );
			Assert.Empty( Db.Grades( coEId ) );
		}

		[Fact]
		public void Delete_OfAScaleDeletedMeanwhile_AddsNothing( )
		{
			string name = PageClient.NewName( );
			// The scale is added without grades, so only its CoEscala row exists, and that row is
			// deleted behind the loaded form's back. Posting the delete must report it and must
			// not bring the scale back.
			Assert.Contains( PageClient.Added, user.Post( PageClient.Form( user.Get( ).Fields( ), name, "Sin grados" ) ).Messages( ) );
			short coEId = Convert.ToInt16( Db.Scalar( "SELECT CoEId FROM CoEscala WHERE CoENom = @p0", name ) );
			Dictionary<string, string> fields = user.LoadForUpdate( coEId ).Fields( );
			fields["Mode"] = "DLT";
			fields["_EventName"] = "EENTER.";
			Db.Scalar( "DELETE FROM CoEscala WHERE CoEId = @p0", coEId );

			Answer answer = user.Post( fields );

			Assert.Contains( "El registro fue eliminado por otro usuario", answer.Messages( ) );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = @p0", name ) );
		}

		[Fact]
		public void Delete_OfAScaleTheDictionaryUses_IsRefused( )
		{
			short coEId = user.AddScale( PageClient.NewName( ) );
			// Gives the dictionary a row that points at the scale, with the next free CoCId: the
			// highest plus 1, or 1 on an empty table.
			Db.Scalar( "INSERT INTO CoDiccionario(CoCId, CoEId) VALUES((SELECT COALESCE(MAX(CoCId), 0) + 1 FROM CoDiccionario), @p0)", coEId );
			Answer answer = user.Delete( coEId );

			Assert.Contains( "No se puede eliminar: lo utiliza Diccionario de competencias", answer.Messages( ) );
			Assert.Equal( 1L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoEId = @p0", coEId ) );
			// The refused delete leaves the scale and all three of its grades.
			Assert.Equal( 3, Db.Grades( coEId ).Length );
		}

		/// <summary>
		/// Asks the grid for new rows: with nRC_GXsfl_18 at 7 and the index at 6 (suffix 0006), the
		/// answer holds rows 0006 and 0007, as the test below checks.
		/// </summary>
		const string NewRows = "?gxajaxNewRow_Gridcoescala_coe&nRC_GXsfl_18=7&nGXsfl_18_idx=6&sGXsfl_18_idx=0006&Gx_BScreen=0&Mode=INS";

		[Fact]
		public void NewRows_AnswerBlankRowsAsJson( )
		{
			// The stub's IsValidAjaxCall wants this token in the GX-Ajax-Token header. It must
			// equal the HMAC of AJAX_SECURITY_TOKEN under the session key decrypted from the
			// GX_SESSION_ID cookie.
			string token = user.Get( ).Fields( )["AJAX_SECURITY_TOKEN"];

			Answer answer = user.Get( NewRows, token );

			JArray rows = (JArray)JObject.Parse( answer.Body )["Rows"];
			Assert.Equal( new[] { "COEID1_0006", "COEID1_0007" }, rows.Select( row => (string)row["Columns"][0]["Name"] ) );
			Assert.Equal( "0", (string)rows[1]["Hiddens"]["nRcdExists_136_0007"] );
			// Row 7's second column carries a change script that sets that row's nIsMod flag to 1,
			// which is how an edited row is marked for the post.
			Assert.Equal( "gx.fn.setControlValue('nIsMod_136_0007',1);", Regex.Match( (string)rows[1]["Columns"][1]["Tags"], "data-gxoch1=\"([^\"]*)\"" ).Groups[1].Value );
		}

		[Fact]
		public void AjaxCalls_WithoutThePagesToken_AreForbidden( )
		{
			Dictionary<string, string> fields = PageClient.Form( user.Get( ).Fields( ), PageClient.NewName( ), "x", PageClient.ThreeGrades );

			// Without the token, or with a wrong one, IsValidAjaxCall answers 403 before any event
			// runs, so the full-ajax confirm stores nothing.
			Assert.Equal( HttpStatusCode.Forbidden, user.Get( NewRows ).Status );
			Assert.Equal( HttpStatusCode.Forbidden, user.Post( fields, "?gxfullajaxEvt", "not the token" ).Status );
			Assert.Equal( 0L, Db.Scalar( "SELECT COUNT(*) FROM CoEscala WHERE CoENom = @p0", fields["COENOM"] ) );
		}

		[Fact]
		public void FullAjaxConfirm_AddsTheScaleAndAnswersJson( )
		{
			Dictionary<string, string> fields = user.Get( ).Fields( );
			string name = PageClient.NewName( );
			// Form's result is dropped and fields is posted, so this relies on Form filling in the
			// dictionary it is given; only two of the three grades go in.
			PageClient.Form( fields, name, "Por ajax", PageClient.ThreeGrades.Take( 2 ).ToArray( ) );

			// The gxfullajaxEvt parameter sends the request through FullAjaxEvent. That runs the
			// handler named in the metadata of _EventName and answers the context's JSON, whose
			// messages and attributes are read below.
			Answer answer = user.Post( fields, "?gxfullajaxEvt", fields["AJAX_SECURITY_TOKEN"] );

			JObject json = JObject.Parse( answer.Body );
			Assert.Equal( PageClient.Added, (string)json["messages"][0]["text"] );
			Assert.Equal( "INS", (string)json["attributes"]["Gx_mode"] );
			short coEId = Convert.ToInt16( Db.Scalar( "SELECT CoEId FROM CoEscala WHERE CoENom = @p0", name ) );
			Assert.Equal( new[] { "1 Alto Lo supera N 100", "2 Medio Lo cumple S 50" }, Db.Grades( coEId ) );
		}

		[Fact]
		public void HelpPage_IsServed( )
		{
			// The help page is fetched from a fixed local address and must hold the form's title
			// and the Puntaje field.
			string help = user.Send( new HttpRequestMessage( HttpMethod.Get, "http://127.0.0.1:8080/HLP_CoEscala.htm" ) ).Body;

			Assert.Contains( "Escala de grados de competencias", help );
			Assert.Contains( "Puntaje", help );
		}
	}
}
