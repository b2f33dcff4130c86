/*
 * Extends the tblInscricaoPendente row with lookups of the registration and the user it concerns.
 * InscricaoPendenteList loads the rows for one activity.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.UtilizadorIncricaoActividades;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Actividades;

namespace QuabeLor.Business.InscricaoPendentes {
    public class InscricaoPendente : tblInscricaoPendente {
		#region Variable Declarations
		/// <summary>
		/// Both holders are created on Sige3AppBase.Database.
		/// </summary>
		Lazy<UtilizadorInscricaoActividade> _UtilizadorInscricaoActividade = new Lazy<UtilizadorInscricaoActividade>(new UtilizadorInscricaoActividade(Sige3AppBase.Database));
		Lazy<Utilizador> _Utilizador = new Lazy<Utilizador>(new Utilizador(Sige3AppBase.Database));
		#endregion
		#region Constructors
		public InscricaoPendente(Sige3Database db) : base(db) { }
		#endregion
		#region Foreign Entity Reference Properties
		public UtilizadorInscricaoActividade UtilizadorInscricaoActividade {
			// The registration is looked up with this row's own ID rather than a separate
			// reference field.
			get { return _UtilizadorInscricaoActividade.GetValue(this.ID); }
		}
		public Utilizador Utilizador {
			get {
				return _Utilizador.GetValue(this.refUtilizador);
			}
		}
		public Terceiro Terceiro {
			get {
                // Null when the user is missing or has no dependents; otherwise only the first
                // dependent's Terceiro is returned.
                if (Utilizador == null || Utilizador.Dependentes.Count == 0) return null;
                return Utilizador.Dependentes[0].Terceiro;
			}
		}

		#endregion
	}

	public class InscricaoPendenteList : tblInscricaoPendenteList<InscricaoPendente> {
		#region Constructors
		public InscricaoPendenteList(Sige3Database db) : base(db) { }
        protected override InscricaoPendente CreateItem(Sige3Database database)
        {
			return new InscricaoPendente(database);
		}
		#endregion

		#region static methods
		public static InscricaoPendenteList GetByActividade(Actividade actividade) {
			var list = new InscricaoPendenteList(Sige3AppBase.Database);
			// A null activity gives an empty list without running a query.
			if (actividade == null) return list;
			list.SelectByActividade(actividade.ID);
			return list;
        }
        
		#endregion
	}
}
