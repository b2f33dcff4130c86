/*
 * Location entity that validates its name and server name before saving and keeps its code in the
 * separate code table. CanUpdate checks Nome and then ValidServerName, and ErrorMsg turns the
 * stored error into text; for the server-name case, that text depends on the multi-location
 * parameter. GetDefaultEntidade picks the computer's location. It falls back to the first stored
 * location, or inserts a default one when none exists.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.TabelaCodigos;
using System.Drawing.Design;

namespace QuabeLor.Business.Entidades
{
    public class Establecimento : tblEstablecimento
	{
		private Errors Error;
		/// <summary>
		/// Cached code. Null means not read yet, so a null from the code table is queried again on
		/// each get.
		/// </summary>
		private string _Codigo = null;
		/// <summary>
		/// Code-table row kept by the Codigo setter so that repeated writes update the same row.
		/// </summary>
		TabelaCodigo _TabelaCodigo = null;
		public Establecimento(Sige3Database db) : base(db){}
		public static Establecimento GetByID(long id)
		{						
			var e = new Establecimento(Sige3AppBase.Database);
			e.Select(id);
			return e;
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error) 
			{
				case Errors.NomeError: return QuabeLor.Strings.MioResources.É_necessário_introduzir_um_nome;
                case Errors.ServerNameError:
                    if (MioApplication.SIGE.Sistema.Params.MultiEstabelecimentoEmBaseDadosUnica)
                        return "Só é possível ter um estabelecimento com Nome de Servidor de SQL preenchido quando o parâmetro 'Sistema > Estabelecimento - Multi estabelecimento em BD única' está ativo.";
                    else
                        return QuabeLor.Strings.MioResources.TemDePreencher_o_parametro + " " + QuabeLor.Strings.MioResources.Servidor;
				default: return "";
			}
		}		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		public override bool CanUpdate()
		{
			Error = Errors.none;
			// Each check runs only while no error is set, so Error holds the first failure: an
			// empty Nome reports NomeError even when the server name is also invalid.
			if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeError;
            if (NoError && !ValidServerName()) Error = Errors.ServerNameError;
            
			return NoError;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;	
			return NoError;
		}
		/// <summary>
		/// The code is stored in the shared code table, keyed by type name and ID. Reads are
		/// cached. Writes go straight to the table and update the cached _Codigo.
		/// </summary>
		public string Codigo
		{
			get 
			{
				if (_Codigo != null) return _Codigo;
                _Codigo = TabelaCodigoList.GetCodigo(this.GetType().Name, ID);
				return _Codigo;
			} 
			set 
			{
				if (_TabelaCodigo == null)
				{
                    // Looks for an existing row first. Only when none exists is a new one built
                    // with the same type-name and ID key.
                    _TabelaCodigo = TabelaCodigoList.GetTabelaCodigo(this.GetType().Name, ID);
                    if (_TabelaCodigo == null)
					{
						_TabelaCodigo = new TabelaCodigo(Sige3.Business.Sige3AppBase.Database);
						_TabelaCodigo.NomeTabela = this.GetType().Name;
						_TabelaCodigo.ID = this.ID;
					}
				}
				_TabelaCodigo.Codigo = value;
				// UpdateOrInsert writes at once, without waiting for this entity's own Update.
				_TabelaCodigo.UpdateOrInsert();
				_Codigo = value;
			}			 
		}
		public override IDBEntityListBase GetListInstance() 
		{
			return new EstablecimentoList(Database); 
		}
		public override string DisplayName 
		{
			get { return Nome; }
		}

        public static long GetDefaultEntidade()
        {
            // A computer with refEstablecimento 0 is treated the same as no computer.
            if (Sige3AppBase.Info.Computer == null || Sige3AppBase.Info.Computer.refEstablecimento == 0)
            {
                EstablecimentoList elist = EstablecimentoList.GetAll();
                if (elist.Count == 0)
                {
                    // With an empty table, the default location is inserted and the value its
                    // Insert returns is used.
                    return InsertDefault();
                }
                else return elist[0].ID;
            }
            else return Sige3AppBase.Info.Computer.refEstablecimento;
        }

        private static long InsertDefault()
        {
            Establecimento estabelecimento = new Establecimento(Sige3AppBase.Database);
            estabelecimento.Nome = Strings.MioResources.Estabelecimento_por_defeito;
            return estabelecimento.Insert();
        }

        /// <summary>
        /// Without the multi-location parameter, a server name must be set. With the parameter on,
        /// it must be empty, or no location may have one yet, or this location must be the first one
        /// in the list that has a server name.
        /// </summary>
        private bool ValidServerName()
        {
            EstablecimentoList elist = EstablecimentoList.GetAll();
            elist.RemoveAll(p => string.IsNullOrEmpty(p.ServerName));
            // Example with the parameter on: if stored locations 5 and 7 both have server names
            // and 5 comes first, saving 7 with a server name fails while saving 5 passes. The list
            // is read from the database, so it holds the stored names, not this object's unsaved
            // one.
            if ((ServerName.Length > 0 && !MioApplication.SIGE.Sistema.Params.MultiEstabelecimentoEmBaseDadosUnica)
                || (ServerName.Length == 0 && MioApplication.SIGE.Sistema.Params.MultiEstabelecimentoEmBaseDadosUnica)
                || (ServerName.Length > 0 && MioApplication.SIGE.Sistema.Params.MultiEstabelecimentoEmBaseDadosUnica && (elist.Count == 0 || elist[0].ID == this.ID)))
                return true;
            else return false;
        }

        public static Establecimento GetByIDMISI(int p)
        {
            var e = new EstablecimentoList(Sige3AppBase.Database);
            e.SelectByIDMISI(p);
            return e.FirstOrDefault();
        }

		public enum Errors
		{
			none = 0,
			NomeError = 1,
			ServerNameError = 2,
		}
    }
}
