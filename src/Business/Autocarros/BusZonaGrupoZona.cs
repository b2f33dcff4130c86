using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Utilizadores.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Links one zone to one zone group. The same zone cannot appear twice in a group.
    /// </summary>
    public class BusZonaGrupoZona : tblBusZonaGrupoZona
    {

       

        
        private BusZona _BusZona;


        #region enum Error
        public enum Errors
        {
            none,
            ZonaExiste,
            ZonaNull
        }

        public Errors Error;
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public BusZonaGrupoZona(Sige3Database db)
            : base(db)
        {
            // New records start not deleted, stamped with the current time and with user and PC
            // set to 0.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Public Properties

        public BusZona BusZona
        {
            get
            {
                // Loaded on first read. Setting refZona clears this cache.
                if (_BusZona == null)
                    _BusZona = BusZona.GetByID(Database, refZona);
                return _BusZona;
            }
            set
            {
                // A null zone stores 0, which CanUpdate rejects as ZonaNull.
                if (value == null)
                    refZona = 0;
                else
                    refZona = value.ID;
            }
        }

        public string BusZonaNome
        {
            get { return BusZona != null ? BusZona.Designacao : ""; }
        }

        public override long refZona
        {
            get
            {
                return base.refZona;
            }
            set
            {
                base.refZona = value;
                // Clears the cached zone so it is reloaded from the new reference.
                this._BusZona = null;
            }
        }

        #endregion

        #region Funcoes Publicas
        /// <summary>
        /// Clona o objeto.
        /// </summary>
        /// <returns>Devolve um clone deste objeto</returns>
        public BusZonaGrupoZona Clone()
        {
            return (BusZonaGrupoZona)this.MemberwiseClone();
        }

        /// <summary>
        /// Compara o objecto com o entrada
        /// </summary>
        /// <param name="BusZonaGrupoZona"></param>
        /// <returns>falso ou verdadeiro</returns>
        public bool Equals(BusZonaGrupoZona BusZonaGrupoZona)
        {
            if (BusZonaGrupoZona == null)
                return false;

            // Links are equal when their IDs match.
            return (BusZonaGrupoZona.ID == this.ID);
        }

        /// <summary>
        /// apresenta a mensagem de erro corrente
        /// </summary>
        /// <returns></returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// apresenta a mensagem de erro respectiva para cada erro
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ZonaExiste:
                    return MioResources.Já_existe_esta_zona;
                case Errors.ZonaNull:
                    return MioResources.EscolhaUmaZona_;
                default:
                    return "";
            }

        }
        #endregion

        #region Verificacoes de erros para transaccoes com a database
        /// <summary>
        /// Em caso de exixtir algum erro durante a validacao dos campos para a criacao, atualiziacao e remocao de um BusZonaGrupoZona na base de dados
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Verificacao de todos os campos antes da criacao ou modificacao de uma BusZonaGrupoZona na base de dados.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // A zone reference of 0 or less means no zone was chosen.
            if (NoError && refZona <= 0)
                Error = Errors.ZonaNull;

            // The duplicate check queries the database, so it runs only after the cheap check has
            // passed.
            if (NoError && ExisteGrupo())
                Error = Errors.ZonaExiste;

            return NoError;
        }

        private bool ExisteGrupo()
        {
            BusZonaGrupoZonaList Lista = new BusZonaGrupoZonaList(this.Database);
            // Reads the links already stored for this group. Links not yet saved are not seen.
            Lista.SelectByBusZonaGrupoID(this.refZonaGrupo);
            if (Lista.Count == 0)
                return false;
            for (int i = 0; i < Lista.Count;i++ )
            {
                // Skips this record's own ID, so saving an existing link does not find itself as a
                // duplicate.
                if (Lista[i].refZona == this.refZona && Lista[i].ID != ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Verificacao de todos os campos antes da remocao de uma BusZonaGrupoZona na base de dados.
        /// </summary>
        public override bool CanDelete()
        {
            // Deleting a link has no rules.
            Error = Errors.none;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Obtem os dados de um BusZonaGrupoZona a partir da BD.
        /// </summary>
        /// <returns>null se os dados nao existem na database</returns>
        public static BusZonaGrupoZona GetByID(Sige3Database db, long ID)
        {
            BusZonaGrupoZona byid = new BusZonaGrupoZona(db);
            // Returns null when no row has this ID.
            if (!byid.Select(ID))
                return null;
            return byid;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusZonaGrupoZonaList(base.Database);
        }

        public override string DisplayName
        {
            // Links have no display name of their own.
            get { return ""; }
        }
    }
}
