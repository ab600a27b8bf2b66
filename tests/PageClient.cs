/*
 * Drives a web form page over HTTP for tests and checks what it stored in its PostgreSQL database.
 * PageClient keeps one HttpClient with a cookie container, so every Get and Post it makes shares
 * one session. Answer turns the returned HTML back into the fields the page would post, including
 * the grid rows held as JSON in a hidden field, and into the messages it shows. A round trip gets
 * the page, takes its Fields, edits them with Form or Grade, and posts them back. Db reads the
 * connection string once from web.config and runs parameterized scalar queries to confirm the
 * stored rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace TELLAVIO.Tests
{
	/* An answer of the page: its status, its body, the fields it would post and the messages it shows. */
	public class Answer
	{
		public HttpStatusCode Status;
		public string Body;

		public Dictionary<string, string> Fields( )
		{
			Dictionary<string, string> fields = new Dictionary<string, string>( );
			// Group 1 holds an input's attributes, and groups 2 and 3 hold a textarea's attributes
			// and text. Only one branch matches, so joining groups 1 and 2 gives the attributes of
			// whichever tag was found.
			foreach ( Match m in Regex.Matches( Body, "<input ([^>]*)>|<textarea ([^>]*)>([^<]*)</textarea>" ) )
			{
				string attributes = m.Groups[1].Value + m.Groups[2].Value;
				string name = Attribute( attributes, "name" );
				// Buttons are skipped because a browser does not post them. A later tag with the
				// same name overwrites an earlier one, and a missing value posts as "".
				if ( name != null && Attribute( attributes, "type" ) != "button" )
					fields[name] = m.Groups[2].Success ? WebUtility.HtmlDecode( m.Groups[3].Value ) : Attribute( attributes, "value" ) ?? "";
			}
			/* The grid's rows, as the client draws them: a ticked check box posts its checked value. */
			foreach ( JToken row in JObject.Parse( fields["Gridcoescala_coeContainerData"] )["Rows"] )
			{
				foreach ( JToken column in row["Columns"] )
				{
					// A check box whose Value differs from its CheckedValue is left out, as a
					// browser omits an unticked box. Fields throws if the page has no grid data
					// field.
					if ( (string)column["Type"] != "checkbox" || (string)column["Value"] == (string)column["CheckedValue"] )
						fields[(string)column["Name"]] = (string)column["Value"];
				}
				foreach ( JProperty hidden in ((JObject)row["Hiddens"]).Properties( ) )
					fields[hidden.Name] = (string)hidden.Value;
			}
			return fields;
		}

		static string Attribute( string attributes, string name )
		{
			// Only double-quoted values are found, the first occurrence wins, and an absent
			// attribute gives null.
			Match m = Regex.Match( attributes, "\\b" + name + "=\"([^\"]*)\"" );
			return m.Success ? WebUtility.HtmlDecode( m.Groups[1].Value ) : null;
		}

		public string[] Messages( )
		{
			// Each message is HTML-decoded text, followed by " @" and the control name when the
			// div names a control.
			return Regex.Matches( Body, "<div class=\"gx-\\w+-message\" data-gx-control=\"([^\"]*)\">([^<]*)</div>" ).Cast<Match>( )
				.Select( m => WebUtility.HtmlDecode( m.Groups[2].Value ) + ( m.Groups[1].Value == "" ? "" : " @" + m.Groups[1].Value ) ).ToArray( );
		}
	}

	/* A user of the page: a browser's cookies, the form as the page answered it last. */
	public class PageClient
	{
		public const string Url = "http://127.0.0.1:8080/coescala.aspx";
		public const string Added = "Los datos han sido agregados.";
		readonly HttpClient http = new HttpClient( new HttpClientHandler { CookieContainer = new CookieContainer( ) } );

		public Answer Send( HttpRequestMessage request )
		{
			// Blocks on the async calls, so each request finishes before the next starts.
			using ( HttpResponseMessage response = http.SendAsync( request ).Result )
				return new Answer { Status = response.StatusCode, Body = response.Content.ReadAsStringAsync( ).Result };
		}

		public Answer Get( string query = "", string token = null )
		{
			HttpRequestMessage request = new HttpRequestMessage( HttpMethod.Get, Url + query );
			if ( token != null )
				request.Headers.Add( "GX-Ajax-Token", token );
			return Send( request );
		}

		public Answer Post( Dictionary<string, string> fields, string query = "", string token = null )
		{
			HttpRequestMessage request = new HttpRequestMessage( HttpMethod.Post, Url + query ) { Content = new FormUrlEncodedContent( fields ) };
			if ( token != null )
				request.Headers.Add( "GX-Ajax-Token", token );
			return Send( request );
		}

		/* Grades as typed into the grid's rows from the first: Id, Grado, Aclaración, N/A, Puntaje. */
		public static Dictionary<string, string> Form( Dictionary<string, string> fields, string name, string comment, params Object[][] grades )
		{
			fields["COENOM"] = name;
			fields["COECOMENTA"] = comment;
			fields["_EventName"] = "EENTER.";
			for ( int i = 0; i < grades.Length; i++ )
				Grade( fields, i + 1, grades[i] );
			return fields;
		}

		public static void Grade( Dictionary<string, string> fields, int row, Object[] grade )
		{
			// Rows are padded to four digits, so row 1 gives the suffix "0001".
			string n = row.ToString( "0000" );
			fields["COEID1_" + n] = grade[0].ToString( );
			fields["COEGRADO_" + n] = (string)grade[1];
			fields["COEACLARAC_" + n] = (string)grade[2];
			// Removed first so a row with N/A false posts no COENA field, the same as an unticked
			// box.
			fields.Remove( "COENA_" + n );
			if ( (bool)grade[3] )
				fields["COENA_" + n] = "S";
			fields["COEPUNTAJE_" + n] = grade[4].ToString( );
			fields["nIsMod_136_" + n] = "1";
		}

		public static readonly Object[][] ThreeGrades = {
			new Object[] { 1, "Alto", "Lo supera", false, 100 },
			new Object[] { 2, "Medio", "Lo cumple", true, 50 },
			new Object[] { 3, "Bajo", "No lo cumple", false, 10 },
		};

		/* A scale added through the page with three grades; its CoEId. */
		public short AddScale( string name )
		{
			Answer answer = Post( Form( Get( ).Fields( ), name, "Comentario", ThreeGrades ) );
			Assert.Contains( Added, answer.Messages( ) );
			// The id is looked up by name, so the name must be unique; NewName gives "T" plus 12
			// hex digits.
			return Convert.ToInt16( Db.Scalar( "SELECT CoEId FROM CoEscala WHERE CoENom = @p0", name ) );
		}

		/* The update-mode page of a scale: its viewer page posted back with the event LSCR. */
		public Answer LoadForUpdate( short coEId )
		{
			Dictionary<string, string> fields = Get( "?viewer," + coEId ).Fields( );
			fields["_EventName"] = "ELSCR.";
			return Post( fields );
		}

		/* Confirm on the update-mode page with the mode DLT. */
		public Answer Delete( short coEId )
		{
			Dictionary<string, string> fields = LoadForUpdate( coEId ).Fields( );
			fields["Mode"] = "DLT";
			fields["_EventName"] = "EENTER.";
			return Post( fields );
		}

		public static string NewName( )
		{
			return "T" + Guid.NewGuid( ).ToString( "N" ).Substring( 0, 12 );
		}
	}

	/* The application's data store, from web.config. */
	public static class Db
	{
		/// <summary>
		/// Read once, on first use of Db, from a path relative to the test binary's folder.
		/// </summary>
		static readonly string connectionString = XDocument.Load( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "../../../../src/GeneXus/TELLAVIO-12_7_2026-C__Net/web.config" ) )
			.Descendants( "add" ).First( e => (string)e.Attribute( "name" ) == "Default" ).Attribute( "connectionString" ).Value;

		public static NpgsqlConnection Open( )
		{
			NpgsqlConnection connection = new NpgsqlConnection( connectionString );
			connection.Open( );
			return connection;
		}

		public static Object Scalar( string sql, params Object[] args )
		{
			using ( NpgsqlConnection connection = Open( ) )
			{
				using ( NpgsqlCommand command = new NpgsqlCommand( sql, connection ) )
				{
					// Arguments bind in order to @p0, @p1, and so on.
					for ( int i = 0; i < args.Length; i++ )
						command.Parameters.AddWithValue( "p" + i, args[i] );
					return command.ExecuteScalar( );
				}
			}
		}

		public static string[] Grades( short coEId )
		{
			// Each grade becomes "id grado aclaración na puntaje", and the grades are joined by
			// '|' in CoEId1 order. COALESCE turns no rows into "", which splits into an empty
			// array.
			return ((string)Scalar( "SELECT COALESCE(string_agg(CoEId1 || ' ' || RTRIM(CoEGrado) || ' ' || RTRIM(CoEAclarac) || ' ' || CoENA || ' ' || CoEPuntaje, '|' ORDER BY CoEId1), '') FROM CoEscal1 WHERE CoEId = @p0", coEId ) )
				.Split( new[] { '|' }, StringSplitOptions.RemoveEmptyEntries );
		}
	}
}
