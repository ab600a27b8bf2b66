// Stand-in for the GeneXus runtime (GxClasses): strings, numbers, hashes, keys and class loading, written from the calls of coescala.cs.
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string LTrim( string s )
		{
			return ( s ?? "" ).TrimStart( ' ' );
		}

		public static string RTrim( string s )
		{
			return ( s ?? "" ).TrimEnd( ' ' );
		}

		public static string LTrimStr( decimal value, int length, int decimals )
		{
			return LTrim( Str( value, length, decimals ) );
		}

		/* The number with its decimals and separators, right-aligned in length characters. */
		public static string NToC( decimal value, int length, int decimals, string decimalSeparator, string thousandsSeparator )
		{
			NumberFormatInfo format = new NumberFormatInfo { NumberDecimalSeparator = decimalSeparator, NumberGroupSeparator = thousandsSeparator };
			string text = Math.Round( value, decimals ).ToString( ( thousandsSeparator.Length > 0 ? "N" : "F" ) + decimals, format );
			return text.PadLeft( length );
		}

		public static string Str( decimal value, int length, int decimals )
		{
			return NToC( value, length, decimals, ".", "" );
		}

		public static string PadL( string s, int length, string fill )
		{
			return ( s ?? "" ).PadLeft( length, fill[0] );
		}

		public static string Left( string s, int length )
		{
			return s.Substring( 0, Math.Max( 0, Math.Min( length, s.Length ) ) );
		}

		public static string Right( string s, int length )
		{
			return s.Substring( s.Length - Math.Max( 0, Math.Min( length, s.Length ) ) );
		}

		public static int Len( string s )
		{
			return ( s ?? "" ).Length;
		}

		/* Strings compare as equal when they differ only in trailing blanks. */
		public static int StrCmp( string a, string b )
		{
			return Math.Sign( String.CompareOrdinal( RTrim( a ), RTrim( b ) ) );
		}
	}

	public static class NumberUtil
	{
		public static decimal Val( string s, string decimalSeparator )
		{
			decimal result;
			string text = ( s ?? "" ).Trim( ).Replace( decimalSeparator, "." );
			return decimal.TryParse( text, NumberStyles.Number, CultureInfo.InvariantCulture, out result ) ? result : 0;
		}
	}

	public class GXProperties
	{
		readonly JObject values = new JObject( );

		public void Add( string name, string value )
		{
			values[name] = value;
		}

		public override string ToString( )
		{
			return String.Concat( values.Properties( ).Select( p => p.Name + "=" + (string)p.Value + ";" ) );
		}

		public string ToJSonString( )
		{
			return values.ToString( Newtonsoft.Json.Formatting.None );
		}
	}

	public static class GXUtil
	{
		public static bool CheckEncryptedHash( string value, string hash, string key )
		{
			return hash == GeneXus.Encryption.Crypto.Hash( value, key );
		}

		public static void WriteLog( string message )
		{
			Console.Error.WriteLine( "DEBUG " + message );
		}

		public static void WriteLogRaw( string message, Object value )
		{
			WriteLog( message + value );
		}

		public static void WriteLogInfo( string message )
		{
			Console.Error.WriteLine( "INFO " + message );
		}

		public static void WriteLogError( string message )
		{
			Console.Error.WriteLine( "ERROR " + message );
		}
	}
}

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		/* A new random key, as hexadecimal text. */
		public static string GetEncryptionKey( )
		{
			byte[] key = new byte[16];
			using ( RandomNumberGenerator random = RandomNumberGenerator.Create( ) )
				random.GetBytes( key );
			return BitConverter.ToString( key ).Replace( "-", "" );
		}

		/* The application's own key: the setting GX_SERVER_KEY of web.config. */
		public static string GetServerKey( )
		{
			return ConfigurationManager.AppSettings["GX_SERVER_KEY"];
		}

		static byte[] KeyBytes( string key )
		{
			using ( SHA256 sha = SHA256.Create( ) )
				return sha.ComputeHash( Encoding.UTF8.GetBytes( key ?? "" ) );
		}

		static string ToBase64Url( byte[] data )
		{
			return Convert.ToBase64String( data ).TrimEnd( '=' ).Replace( '+', '-' ).Replace( '/', '_' );
		}

		internal static string Hash( string value, string key )
		{
			using ( HMACSHA256 hmac = new HMACSHA256( KeyBytes( key ) ) )
				return ToBase64Url( hmac.ComputeHash( Encoding.UTF8.GetBytes( value ?? "" ) ) );
		}

		/* AES with a random IV, written as URL-safe base64 of the IV and the cipher text. */
		internal static string Encrypt64( string value, string key )
		{
			using ( Aes aes = Aes.Create( ) )
			{
				aes.Key = KeyBytes( key );
				aes.GenerateIV( );
				byte[] plain = Encoding.UTF8.GetBytes( value ?? "" );
				byte[] cipher = aes.CreateEncryptor( ).TransformFinalBlock( plain, 0, plain.Length );
				return ToBase64Url( aes.IV.Concat( cipher ).ToArray( ) );
			}
		}

		/* The text that Encrypt64 wrote with the same key; "" for anything else. */
		internal static string Decrypt64( string value, string key )
		{
			try
			{
				string text = ( value ?? "" ).Replace( '-', '+' ).Replace( '_', '/' );
				byte[] data = Convert.FromBase64String( text.PadRight( text.Length + ( 4 - text.Length % 4 ) % 4, '=' ) );
				using ( Aes aes = Aes.Create( ) )
				{
					aes.Key = KeyBytes( key );
					aes.IV = data.Take( 16 ).ToArray( );
					return Encoding.UTF8.GetString( aes.CreateDecryptor( ).TransformFinalBlock( data, 16, data.Length - 16 ) );
				}
			}
			catch ( Exception )
			{
				return "";
			}
		}
	}
}

namespace GeneXus.Metadata
{
	public static class ClassLoader
	{
		/* An instance of the named class, from whichever loaded assembly holds it. */
		public static Object GetInstance( string assemblyName, string className, Object[] args )
		{
			foreach ( System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies( ) )
			{
				Type type = assembly.GetType( className );
				if ( type != null )
					return Activator.CreateInstance( type, args );
			}
			return Activator.CreateInstance( System.Reflection.Assembly.Load( assemblyName ).GetType( className, true ), args );
		}
	}
}
