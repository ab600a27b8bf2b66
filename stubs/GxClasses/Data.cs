// Stand-in for the GeneXus runtime (GxClasses): data stores and cursors on PostgreSQL through Npgsql, written from the calls of coescala.cs.
using System;
using System.Collections.Generic;
using System.Configuration;
using GeneXus.Application;
using GeneXus.Data;
using Npgsql;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
	}

	/* A connection string of web.config; one connection and one transaction a request, until commit or rollback. */
	public class GxDataStore : IGxDataStore
	{
		readonly string connectionString;
		NpgsqlConnection connection;
		NpgsqlTransaction transaction;

		public GxDataStore( string name, string connectionString )
		{
			Name = name;
			this.connectionString = connectionString;
		}

		public string Name { get; }
		public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider( );

		internal NpgsqlTransaction Transaction( )
		{
			if ( connection == null )
			{
				connection = new NpgsqlConnection( connectionString );
				connection.Open( );
			}
			if ( transaction == null )
				transaction = connection.BeginTransaction( );
			return transaction;
		}

		internal void Commit( )
		{
			transaction?.Commit( );
			transaction = null;
		}

		internal void Rollback( )
		{
			transaction?.Rollback( );
			transaction = null;
		}

		internal void Close( )
		{
			Rollback( );
			connection?.Close( );
			connection = null;
		}
	}

	/* When each table was last changed through this data store. */
	public class SmartCacheProvider
	{
		internal readonly Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>( );

		public void SetUpdated( string table )
		{
			updated[table] = DateTime.UtcNow;
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			context.DataStores = new List<IGxDataStore>( );
			foreach ( ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings )
				context.DataStores.Add( new GxDataStore( settings.Name, settings.ConnectionString ) );
		}
	}

	public interface IDataStoreHelper
	{
		string getDataStoreName( );
		Cursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
	}

	/* A parameter of a cursor; a nullable one takes two entries of the parameters: its null flag, then its value. */
	public class ParDef
	{
		public ParDef( string name )
		{
			Name = name;
		}

		public string Name { get; }
		public bool Nullable { get; set; }
	}

	public abstract class Cursor
	{
		protected Cursor( string name, string sql, ParDef[] parms, bool returnsRows )
		{
			Name = name;
			Sql = sql;
			Parms = parms;
			ReturnsRows = returnsRows;
		}

		internal string Name { get; }
		internal string Sql { get; }
		internal ParDef[] Parms { get; }
		internal bool ReturnsRows { get; }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( string name, string sql, ParDef[] parms ) : base( name, sql, parms, true )
		{
		}
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( string name, string sql, ParDef[] parms ) : base( name, sql, parms, false )
		{
		}
	}

	/* The columns of a result row, numbered from 1. */
	public interface IFieldGetter
	{
		short getShort( int column );
		int getInt( int column );
		string getString( int column );
		bool wasNull( int column );
	}

	class RowGetter : IFieldGetter
	{
		readonly Object[] row;

		internal RowGetter( Object[] row )
		{
			this.row = row;
		}

		public short getShort( int column )
		{
			return wasNull( column ) ? (short)0 : Convert.ToInt16( row[column - 1] );
		}

		public int getInt( int column )
		{
			return wasNull( column ) ? 0 : Convert.ToInt32( row[column - 1] );
		}

		public string getString( int column )
		{
			return wasNull( column ) ? "" : Convert.ToString( row[column - 1] );
		}

		public bool wasNull( int column )
		{
			return row[column - 1] is DBNull;
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );
		void execute( int cursor, Object[] parms );
		void readNext( int cursor );
		short getStatus( int cursor );
		void close( int cursor );
	}

	/* Runs a helper's cursors. Status: 0 done, 101 no (more) rows, 103 row locked, 1 duplicate key. */
	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Cursor[] cursors;
		readonly Object[][] buffers;
		readonly List<Object[]>[] rows;
		readonly int[] position;
		readonly short[] status;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors( );
			rows = new List<Object[]>[cursors.Length];
			position = new int[cursors.Length];
			status = new short[cursors.Length];
		}

		public void execute( int cursor )
		{
			execute( cursor, new Object[] {} );
		}

		/* Each statement runs inside a savepoint, so that a failed one leaves the transaction usable. */
		public void execute( int cursor, Object[] parms )
		{
			Cursor def = cursors[cursor];
			NpgsqlTransaction transaction = ((GxDataStore)context.GetDataStore( helper.getDataStoreName( ) )).Transaction( );
			List<Object[]> result = new List<Object[]>( );
			using ( NpgsqlCommand command = new NpgsqlCommand( def.Sql, transaction.Connection, transaction ) )
			{
				int next = 0;
				foreach ( ParDef par in def.Parms )
				{
					bool isNull = par.Nullable && (bool)parms[next++];
					command.Parameters.AddWithValue( par.Name, isNull ? DBNull.Value : parms[next] );
					next++;
				}
				transaction.Save( "gxcursor" );
				try
				{
					if ( def.ReturnsRows )
					{
						using ( NpgsqlDataReader reader = command.ExecuteReader( ) )
						{
							while ( reader.Read( ) )
							{
								Object[] row = new Object[reader.FieldCount];
								reader.GetValues( row );
								result.Add( row );
							}
						}
					}
					else
					{
						command.ExecuteNonQuery( );
					}
					transaction.Release( "gxcursor" );
					status[cursor] = (short)( def.ReturnsRows && result.Count == 0 ? 101 : 0 );
				}
				catch ( PostgresException e ) when ( e.SqlState == "23505" || e.SqlState == "55P03" )
				{
					transaction.Rollback( "gxcursor" );
					status[cursor] = (short)( e.SqlState == "23505" ? 1 : 103 );
				}
				catch ( PostgresException e )
				{
					transaction.Rollback( "gxcursor" );
					GeneXus.Utils.GXUtil.WriteLogError( def.Name + ": " + e.Message );
					throw;
				}
			}
			rows[cursor] = result;
			position[cursor] = 0;
			if ( status[cursor] == 0 )
				Fetch( cursor );
		}

		void Fetch( int cursor )
		{
			if ( position[cursor] < rows[cursor].Count )
				helper.getResults( cursor, new RowGetter( rows[cursor][position[cursor]] ), buffers[cursor] );
			else if ( cursors[cursor].ReturnsRows )
				status[cursor] = 101;
		}

		public void readNext( int cursor )
		{
			if ( rows[cursor] == null )
			{
				status[cursor] = 101;
				return;
			}
			position[cursor]++;
			Fetch( cursor );
		}

		public short getStatus( int cursor )
		{
			return status[cursor];
		}

		public void close( int cursor )
		{
			rows[cursor] = null;
		}
	}
}
