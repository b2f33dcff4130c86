/*
 * Represents a bus record and its assigned drivers, built on the tblBusAutocarro row. Drivers are
 * kept in BusAutocarroMotorista link rows. Reading Motoristas loads those links by bus ID and
 * resolves each user, and Delete soft-deletes the links along with the bus. CanUpdate and
 * CanDelete set the Error field that NoError and ErrorMsg read, so validation must run before the
 * message is requested.
 */
using QuabeLor.Business.Custom;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Linq;

namespace QuabeLor.Business.Autocarros
{
    public class BusAutocarro : tblBusAutocarro
    {
        private UtilizadorList _Motoristas = null;
        public UtilizadorList Motoristas { get { return GetMotoristas(); } }

        /// <summary>
        /// Rebuilds the list from the database on every read of Motoristas and replaces the cached
        /// field each time. A bus with two link rows triggers two Utilizador.GetByID lookups and
        /// yields a two-item list.
        /// </summary>
        private UtilizadorList GetMotoristas()
        {
            _Motoristas = new Utilizadores.UtilizadorList(Sige3AppBase.Database);
            BusAutocarroMotoristaList list = new BusAutocarroMotoristaList(Sige3AppBase.Database);
            list.SelectByrefBus(ID);
            for (int i = 0; i < list.Count; i++)
            {
                _Motoristas.Add(QuabeLor.Business.Utilizadores.Utilizador.GetByID(Sige3AppBase.Database, list[i].refUtilizador));
            }
            return _Motoristas;
        }

        public BusAutocarro(Sige3Database db)
            : base(db)
        {
            // The defaults leave text columns empty rather than null and stamp both UPD and
            // PrimeiroRegisto with the current time. refPosto is not set here, so CanUpdate
            // reports PostoNull while it is 0.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

            PrimeiroRegisto = MioTime.Now;
            Designacao = "";

            Lotacao = 0;
            Matricula = "";

            Observacoes = "";
        }

        public BusAutocarro Clone()
        {
            BusAutocarro busAutocarro;
            // MemberwiseClone makes a shallow copy, so reference-typed fields are shared with the
            // original.
            busAutocarro = (BusAutocarro)MemberwiseClone();
            return busAutocarro;
        }

        public bool Equals(BusAutocarro item)
        {
            if (item == null)
                return false;
            // Identity is the ID alone, so two unsaved objects that both have ID 0 compare equal.
            return item.ID == ID;
        }

        /// <summary>
        /// Soft delete: the row is flagged Deleted and its driver links are flagged before
        /// UpdateRow persists the bus. UpdateRow's result is what the caller gets.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete()) return false;
            deleted = Deleteds.Deleted;
            DeleteMotoristas();
            return UpdateRow();
        }
        private void DeleteMotoristas()
        {
            BusAutocarroMotoristaList list = new BusAutocarroMotoristaList(Sige3AppBase.Database);
            list.SelectByrefBus(ID);

            for (int i = 0; i < list.Count; i++)
            {
                list[i].deleted = Deleteds.Deleted;
                list[i].Update();
            }
        }

        public enum Errors : int
        {
            none = 0,
            DesignacaoNull,
            PostoNull
        }
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.DesignacaoNull:
                    return MioResources.Tem_de_preencher_a_designaçao;
                case Errors.PostoNull:
                    return MioResources.Tem_de_escolher_um_posto;
            }
            // Errors.none and any value not listed above map to an empty message.
            return "";
        }



        public override bool NoError { get { return Error == Errors.none; } }



        public override bool CanUpdate()
        {
            Error = Errors.none;

            // The checks run in order and each is guarded by NoError, so only the first failure is
            // kept. For example, an empty Designacao together with refPosto 0 reports
            // DesignacaoNull.
            if (NoError && string.IsNullOrEmpty(Designacao)) Error = Errors.DesignacaoNull;
            if (NoError && (refPosto == 0)) Error = Errors.PostoNull;
            return NoError;
        }
        public override bool CanDelete()
        {
            // No rule is checked here, so deletion is always allowed.
            Error = Errors.none;

            return NoError;
        }

        public static BusAutocarro SelectByNome(Sige3Database db, string nome)
        {
            return BusAutocarroList.SelectByNome(db, nome);
        }

        public static BusAutocarro SelectByPostoID(Sige3Database db, long id)
        {
            return BusAutocarroList.SelectByPostoID(db, id);
        }

        public static BusAutocarro GetByID(Sige3Database db, long ID)
        {
            // Select loads the row into a new instance, and that instance is returned whether or
            // not a row with this ID exists.
            var BusAutocarro = new BusAutocarro(db);
            BusAutocarro.Select(ID);
            return BusAutocarro;
        }

        public UtilizadorBusList GetListaUtilizadores()
        {
            UtilizadorBusList list = new UtilizadorBusList(Sige3AppBase.Database);
            list.SelectDestroByBusID(ID);

            return list;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusAutocarroList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Designacao;
            }
        }
    }
}
