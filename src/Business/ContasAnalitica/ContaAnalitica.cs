/*
 * Wraps the tblContaAnalitica table row for use on a given Sige3Database. Errors has only one
 * member, None, so NoError holds while Error keeps that value, and ErrorMsg returns an empty
 * string. CanUpdate and CanDelete always allow the change. DisplayName shows Descricao.
 */
using System;

using QuabeLor.Data.Sige3;

using QuabeLor.Business;

using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnalitica : tblContaAnalitica
	{
		public ContaAnalitica( Sige3Database Database ) : base( Database )
		{		
		}

		#region Erros

		public enum Errors
		{
			None
		}

		public string ErrorMsg( Errors error )
		{
			switch ( error )
			{
			}
			return "";
		}

		public override string ErrorMsg()
		{
			return ErrorMsg( Error );
		}

		public Errors Error
		{
			get;
			set;
		}

		#endregion Erros

		#region Propriedades
		public override bool NoError
		{
			get	{ return Error == Errors.None; }
		}

		public override bool CanUpdate()
		{
			return true;
		}

		public override bool CanDelete()
		{
			return true;
		}

		public static ContaAnalitica GetByID( Sige3Database db, Int64 ID )
		{
			ContaAnalitica ua = new ContaAnalitica( db );
			// GetByID returns null when Select finds no row for the ID, so callers must check the
			// result before using it.
			if ( !ua.Select( ID ) )
				return null;
			return ua;
		}

		public override IDBEntityListBase GetListInstance()
		{
			// The list is built on the application-wide Sige3AppBase.Database, not on the database
			// this instance was created with.
			return new ContaAnaliticaList( Sige3AppBase.Database );
		}

		public override string DisplayName
		{
			get { return Descricao; }
		}
		#endregion Propriedades 
	}
}
