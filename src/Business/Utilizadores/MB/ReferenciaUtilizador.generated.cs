/*
 * ReferenciaUtilizador is a payment reference row tied to a user, built from web service objects
 * or from an MBReferencia. FromWS creates a new unsaved row from either web service shape,
 * Preenche refreshes an existing row, and InsertOrUpdate saves by reference number. CanUpdate
 * always returns true, CanDelete always returns false, and the row never reports an error.
 */
using System.Data.SqlClient;

using QuabeLor.Applications;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.MB;
using QuabeLor.Business.Multibanco;
using QuabeLor.Sige3.Business;
using QuabeLor.Forms;
using QuabeLor.Types;

using System.Linq;

namespace QuabeLor.Business.Utilizadores.MB
{
	public class ReferenciaUtilizador : tblReferenciaUtilizador
	{
		private Utilizador _Utilizador;

		////////////////////////////////////////////////////////////////////////////////////

		public ReferenciaUtilizador(Sige3Database database) : base(database)
		{

		}
		public override string ErrorMsg()
		{
			return "";
		}
		public override bool CanUpdate()
		{
			return true;
		}
		public override bool CanDelete()
		{
			// Always refuses deletion.
			return false;
		}
		public override IDBEntityListBase GetListInstance()
		{
			return new ReferenciaUtilizadorList(base.Database);
		}
		public override string DisplayName
		{
			get
			{
				// The reference number itself is used as the display name.
				return Referencia;
			}
		}
		public override bool NoError
		{
			get
			{
				return true;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////

		internal static ReferenciaUtilizador FromWS(WSReferencia referencia, long UtilizadorID)
		{
			var res = new ReferenciaUtilizador(Sige3AppBase.Database);
			res.DataInicio = referencia.DataInicio;
			res.DataLimite = referencia.DataLimite;
			res.Entidade = referencia.Entidade;
			res.MontanteMaximo = referencia.MontanteMaximo;
			res.MontanteMinimo = referencia.MontanteMinimo;
			res.NomeCliente = referencia.NomeCliente;
			res.Referencia = referencia.Referencia;
			// Both FromWS overloads copy the same seven fields and set the owner; the row is not
			// saved here.
			res.refUtilizador = UtilizadorID;
			return res;
		}
		internal static ReferenciaUtilizador FromWS(WSReferenciaDetalhes referencia, long UtilizadorID)
		{
			var res = new ReferenciaUtilizador(Sige3AppBase.Database);
			res.DataInicio = referencia.DataInicio;
			res.DataLimite = referencia.DataLimite;
			res.Entidade = referencia.Entidade;
			res.MontanteMaximo = referencia.MontanteMaximo;
			res.MontanteMinimo = referencia.MontanteMinimo;
			res.NomeCliente = referencia.NomeCliente;
			res.Referencia = referencia.Referencia;
			res.refUtilizador = UtilizadorID;
			return res;
		}
		internal void Preenche(WSReferencia referencia)
		{
			DataInicio = referencia.DataInicio;
			DataLimite = referencia.DataLimite;
			Entidade = referencia.Entidade;
			MontanteMaximo = referencia.MontanteMaximo;
			MontanteMinimo = referencia.MontanteMinimo;
			NomeCliente = referencia.NomeCliente;
			// Unlike FromWS, this leaves the owning user unchanged.
			Referencia = referencia.Referencia;
		}
		internal void Preenche(WSReferenciaDetalhes referencia)
		{
			DataInicio = referencia.DataInicio;
			DataLimite = referencia.DataLimite;
			Entidade = referencia.Entidade;
			MontanteMaximo = referencia.MontanteMaximo;
			MontanteMinimo = referencia.MontanteMinimo;
			NomeCliente = referencia.NomeCliente;
			Referencia = referencia.Referencia;
		}

		////////////////////////////////////////////////////////////////////////////////////
		#region Child, Lookup

		public Utilizador Utilizador
		{
			get
			{
				if (_Utilizador != null) return _Utilizador;
				// The user is loaded once by refUtilizador and then cached; there is no setter.
				_Utilizador = Utilizador.GetByID(refUtilizador);
				return _Utilizador;
			}
		}

		#endregion

		////////////////////////////////////////////////////////////////////////////////////

		internal static void InsertOrUpdate(MBReferencia mbr)
		{
			ReferenciaUtilizadorList list = new ReferenciaUtilizadorList(Sige3AppBase.Database);
			// Matches on the reference number: the first existing row is updated, and otherwise a
			// new row is created.
			list.SelectRowByReferencia(mbr.Referencia);
			ReferenciaUtilizador o;
			if (list.Count == 0) o = new ReferenciaUtilizador(Sige3AppBase.Database);
			else o = list[0];

			o.Referencia = mbr.Referencia;
			o.refUtilizador = mbr.refUtilizador;
			o.DataInicio = mbr.DataInicio;
			o.DataLimite = mbr.DataLimite;
			o.MontanteMinimo = mbr.MontanteMinimo;
			o.MontanteMaximo = mbr.MontanteMaximo;
			// Entidade comes from the application's Multibanco parameters, not from mbr, and
			// NomeCliente is not set.
			o.Entidade = MioApplication.SIGE.Params.Multibanco.Entidade.ToString();
			// A result of 0 or less is logged; nothing is thrown.
			if (o.UpdateOrInsert() <= 0) MioApplicationBase.Log("Erro a gravar referencia utilizador " + o.ErrorMsg());
		}
	}
}
