/*
 * A bank record with its validation rules. CanUpdate resets the Error field and then sets it from
 * the current name, and NoError and ErrorMsg() read that field. Callers therefore ask for the
 * message only after calling CanUpdate or CanDelete. Lookups go through BancoList, which loads
 * every bank each time.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos
{
	public class Banco : tblBanco
	{
		/// <summary>
		/// Validation outcomes that CanUpdate stores in Error and ErrorMsg turns into resource
		/// text.
		/// </summary>
		public new enum Errors
		{
			none,
			NomeVazio,
			BancoDuplicado
		}

		private Errors Error = Errors.none;

        /// <summary>
        /// A new bank starts as not deleted, with an empty name, so it fails CanUpdate until a name
        /// is set.
        /// </summary>
        public Banco(Sige3Database db)
			: base(db)
		{
			deleted = Deleteds.NotDeleted;
            Nome = "";
		}

		#region IMioEntity Members

		public override string DisplayName
		{
            get { return Nome; }
		}

		public override IDBEntityListBase GetListInstance()
		{
            return new BancoList(Database);
		}

		#endregion

		#region IMioInfoEntity Members

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		/// <summary>
		/// Any value without a case, including none, gives an empty string.
		/// </summary>
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.NomeVazio:
					return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.BancoDuplicado:
                    return MioResources.EsteNomeJaExiste;
				default:
					return "";
			}
		}
		#endregion

		#region IMioProprietarioEntity Members


		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		/// <summary>
		/// A null or empty name sets NomeVazio, but the duplicate lookup below still runs on that
		/// name.
		/// </summary>
		public override bool CanUpdate()
		{
			Error = Errors.none;

            if (string.IsNullOrEmpty(Nome)) Error = Errors.NomeVazio;
            // The duplicate check leaves the bank itself out, so a bank is saved under its
            // unchanged name. When both checks fail, the duplicate error wins.
            Banco existente = BancoList.GetBancoByNome(Nome);
            if (existente != null && existente.ID != ID) Error = Errors.BancoDuplicado;

			return NoError;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}

        public static Banco GetById(long ID)
        {
            return BancoList.GetById(ID);
            
        }
		#endregion
	}
}
