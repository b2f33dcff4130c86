/*
 * Links a Posto to a ContaAnalitica by storing two IDs, refPosto and refContaAnalitica. Each
 * navigation property looks up the related row through GetByID on this entity's Database every
 * time it is read, and its setter writes only the ID. The AsStr properties read DisplayName
 * through those lookups, so each of them also runs a query. Error handling matches ContaAnalitica:
 * there is one error value and messages are empty, and updates and deletes are always allowed.
 */
using System;

using QuabeLor.Types.Enums;
using QuabeLor.Data.Sige3;

using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;

using QuabeLor.Data;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnaliticaPosto : tblContaAnaliticaPosto
	{
		public ContaAnaliticaPosto( Sige3Database Database ) : base( Database )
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
            get;set;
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

        public Posto Posto
        {
            get
            {
                // Nothing is cached, so two reads in a row run two queries, and a change made to
                // the returned object is not kept here.
                return Posto.GetByID(Database,refPosto);
            }
            set
            {
                    this.refPosto = value.ID;
            }
        }

        public ContaAnalitica ContaAnalitica
        {
            get
            {
                return ContaAnalitica.GetByID(Database, refContaAnalitica);
            }
            set
            {
                refContaAnalitica = value.ID;
            }
        }

        public String PostoAsStr
        {
            get
            {
                return this.Posto.DisplayName;
            }
        }

        public String ContaAnaliticaAsStr
        {
            get
            {
                return this.ContaAnalitica.DisplayName;
            }
        }

        public override IDBEntityListBase GetListInstance()
		{
            return new ContaAnaliticaPostoList(Sige3AppBase.Database);
		}

		public override string DisplayName
		{
			// A link row has no text of its own, so its DisplayName is an empty string.
			get { return ""; }
		}
		#endregion Propriedades 
	}
}
