/*
 * Models one bus trip record (a row in tblBusVolta) and a list of such records. BusVolta sets
 * defaults when it is built, and it validates itself before saves and deletes. It loads its bus
 * (BusAutocarro) only when first asked and keeps it until refBusAutocarro changes. CanUpdate and
 * CanDelete store an Errors code that NoError and ErrorMsg later read, so those two must run
 * first. BusVoltaList creates its items through CreateItem, finds them by ID and gives copies of
 * itself as lists of IBusNome or object.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Autocarros
{
    public class BusVolta : tblBusVolta, IBusNome
    {
        #region Atributos
        private BusAutocarro _busAutocarro;
        public Errors Error;
        #endregion
        #region Construtores
        /// <summary>
        /// A reference of zero means "not chosen". CanUpdate rejects zero for the bus and the
        /// route, but it accepts zero for the trip type, because that check only fails below zero.
        /// </summary>
        public BusVolta(Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Hora = MioTime.Now;
            refBusAutocarro = 0;
            refBusPrecurso = 0;
            refBusTipoVolta = 0;
            Designacao = "";

        }
        #endregion
        #region Propriedades
        public Enums.BusTipoVoltas Tipo
        {
            get
            {
                // The stored value is a long, so it is narrowed to int before the enum cast.
                return (Enums.BusTipoVoltas)(int)refBusTipoVolta;
            }
            set
            {
                refBusTipoVolta = (int)value;
            }
        }

        public string HoraAsStr
        {
            get
            {
                return QuabeLor.MioConv.TimeToStr(Hora);
            }
        }
        public BusAutocarro BusAutocarro
        {
            get
            {
                // This query uses Sige3AppBase.Database, not this.Database. If GetByID returns
                // null, nothing is cached, so every later read queries again.
                if (_busAutocarro == null) _busAutocarro = BusAutocarro.GetByID(Sige3AppBase.Database, refBusAutocarro);
                return _busAutocarro;
            }
            set
            {
                // Only the ID is stored. Setting it through the override below clears the cache,
                // so the next read loads the record again from the database.
                if (value == null) refBusAutocarro = 0;
                else refBusAutocarro = value.ID;
            }
        }
        public string NomeAutocarro
        {
            get
            {
                return this.BusAutocarro != null ? this.BusAutocarro.Designacao : "";
            }
        }
        public override long refBusAutocarro
        {
            get
            {
                return base.refBusAutocarro;
            }
            set
            {
                base.refBusAutocarro = value;
                // Clearing the cache stops BusAutocarro from returning the bus that matched the
                // old ID.
                _busAutocarro = null;
            }
        }



        #endregion
        #region Metodos Publicos
        /// <summary>
        /// The copy is shallow: it shares the cached BusAutocarro and every other reference field
        /// with the original.
        /// </summary>
        public BusVolta Clone()
        {
            return (BusVolta)this.MemberwiseClone();
        }
        /// <summary>
        /// Items are equal when their IDs match, so two separate unsaved items with the same ID
        /// count as equal.
        /// </summary>
        public bool Equals(BusVolta item)
        {
            if (item == null) return false;
            else return item.ID == this.ID;
        }
        public override string ErrorMsg()
        {
            // Reads the code left by the last CanUpdate or CanDelete. When that code is none, the
            // message is empty.
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Designacao:
                    return MioResources.Tem_de_preencher_a_designaçao;
                case Errors.BusAutocarro:
                    return MioResources.Tem_de_escolher_o_Autocarro;
                case Errors.BusTipoVolta:
                    return MioResources.Tem_de_escolher_o_tipo_de_volta;
                case Errors.BusPrecurso:
                    return MioResources.Tem_de_escolher_o_percurso;
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
        }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Each check runs only while no error is set, so only the first failure is kept. For
            // example, an empty Designacao together with refBusAutocarro 0 gives
            // Errors.Designacao.
            if (this.NoError && string.IsNullOrEmpty(Designacao)) Error = Errors.Designacao;
            if (this.NoError && refBusAutocarro == 0) Error = Errors.BusAutocarro;
            if (this.NoError && refBusPrecurso == 0) Error = Errors.BusPrecurso;
            if (this.NoError && refBusTipoVolta < 0) Error = Errors.BusTipoVolta;
            return this.NoError;
        }
        public override bool CanDelete()
        {
            // Deleting is always allowed. This line only clears any earlier error.
            Error = Errors.none;
            return this.NoError;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new BusVoltaList(this.Database); ;
        }
        public override string DisplayName
        {
            get
            {
                return this.Designacao;
            }
        }

        #endregion
        #region Enum
        public enum Errors
        {
            none = 0,
            Designacao = 1,
            BusAutocarro = 2,
            BusTipoVolta = 3,
            BusPrecurso = 4,
        }
        #endregion
    }

    public class BusVoltaList : tblBusVoltaList<BusVolta>
    {
        #region Construtores
        public BusVoltaList(Sige3Database db)
            : base(db)
        {
        }
        #endregion
        #region Propriedades
        public List<IBusNome> AsGenericNome
        {
            get
            {
                // Builds a new list on every read. The list holds the same items, so adding to it
                // or removing from it does not change this list.
                return GetAsGenericNome();
            }
        }
        #region Metodos Privados
        private List<IBusNome> GetAsGenericNome()
        {
            List<IBusNome> lista = new List<IBusNome>();
            for (int i = 0; i < this.Count; i++)
                lista.Add(this[i]);

            return lista;
        }
        #endregion

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        #region Metodos Privados
        private List<object> GetAsGeneric()
        {
            List<object> lista = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lista.Add(this[i]);

            return lista;
        }
        #endregion

        #endregion
        #region Metodos Publicos
        public BusVoltaList Clone()
        {
            // The copy is shallow: reference fields of the list, including any item storage, are
            // shared with the original.
            return (BusVoltaList)this.MemberwiseClone();
        }
        public bool Contains(BusVolta item)
        {
            return !(this.IndexOf(item) == -1);
        }
        public void SelectByrefAutocarro(long ID, DateTime data)
        {
            this.SelectRowByRefBusAutocarro(ID, data);
        }
        public int IndexOfID(long ID)
        {
            int lResult = -1;
            // Scans from the start and stops at the first match, so with duplicate IDs the lowest
            // index is returned. It returns -1 when nothing matches.
            for (int i = 0; i < this.Count && lResult == -1; i++)
                if (this[i].ID == ID) lResult = i;

            return lResult;
        }
        public int IndexOf(BusVolta item)
        {
            if (item == null) return -1;
            // Matches by ID, so a different object with the same ID is found. Contains depends on
            // this.
            return IndexOfID(item.ID);
        }
        #endregion
        protected override BusVolta CreateItem(Sige3Database database)
        {
            // Factory the base list uses to build new items tied to the given database.
            return new BusVolta(database);
        }
    }
}
