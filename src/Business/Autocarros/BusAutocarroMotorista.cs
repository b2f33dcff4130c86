/*
 * Entity and list for rows that link a user reference (refUtilizador) to a bus reference
 * (refBusAutocarro). The entity's error enum holds only none, so its validation checks reset Error
 * and report success, and ErrorMsg returns an empty string. The list selects rows by bus or by
 * user, and DeleteByBusID marks every row of a bus as deleted through Update. SaveAll writes one
 * new row per entry under a given bus ID, building those rows on Sige3AppBase.Database rather than
 * on the list's own database.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;



namespace QuabeLor.Business.Autocarros
{
    public class BusAutocarroMotorista : tblBusAutocarroMotorista
    {
        public enum Errors
        {
            none
        }


        public BusAutocarroMotorista.Errors Error = Errors.none;

        /// <summary>
        /// New rows start not deleted and stamped with the current time, with USR, PC and both
        /// references set to 0 until the caller fills them in.
        /// </summary>
        public BusAutocarroMotorista(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refUtilizador = 0;
            this.refBusAutocarro = 0;
        }

        public BusAutocarroMotorista Clone()
        {
            return (BusAutocarroMotorista)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID alone, so two separate objects with the same ID are equal; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(BusAutocarroMotorista item)
        {
            if (item == null) return false;
            return (item.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Every Errors value falls to the default branch, so the message is always an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is reset to none before the check, and since none is the only value this always
        /// returns true; CanDelete works the same way.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (this.NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (this.NoError);
        }

        public override IDBEntityListBase GetListInstance() { return new BusAutocarroMotoristaList(this.Database); }



        public override string DisplayName
        {
            get { return ""; }
        }
    }


    public class BusAutocarroMotoristaList : tblBusAutocarroMotoristaList<BusAutocarroMotorista>
    {
        public BusAutocarroMotoristaList(Sige3Database db)
            : base(db)
        { }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> List = new List<object>();

            for (int Ind = 0; Ind < base.Count; Ind++)
                List.Add((object)this[Ind]);
            return List;
        }


        public BusAutocarroMotoristaList Clone() { return (BusAutocarroMotoristaList)this.MemberwiseClone(); }

        public bool Contains(BusAutocarroMotorista item)
        {
            return !(this.IndexOf(item) == -1);
        }

        public void SelectByrefBus(long refbus)
        {
            this.SelectByrefBusAutocarro(refbus);
        }

        public void SelectByrefUtilizador(long utilizadorid)
        {
            base.SelectByrefUtilizador(utilizadorid);
        }

        /// <summary>
        /// Linear scan that stops at the first row with the given ID; returns -1 when no row
        /// matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int Result = -1;
            for (int Ind = 0; Ind < this.Count && Result == -1; Ind++)
                if (this[Ind].ID == ID)
                    Result = Ind;
            return Result;
        }

        public int IndexOf(BusAutocarroMotorista item)
        {
            if (item == null) return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Loads the rows that reference the bus, then marks each one Deleted and writes it back
        /// through Update.
        /// </summary>
        public void DeleteByBusID(long ID)
        {

            SelectByrefBus(ID);

            BusAutocarroMotorista BusListel;
            for (int i = 0; i < this.Count; i++)
            {
                BusListel = new BusAutocarroMotorista(Sige3.Business.Sige3AppBase.Database);
                BusListel = this[i];
                BusListel.deleted = QuabeLor.Data.Deleteds.Deleted;
                BusListel.Update();

            }
        }

        /// <summary>
        /// Entries in this list serve only as sources of refUtilizador. Each one gets a new entity,
        /// which calls InsertTemp before its fields are set, takes the entry's user reference and
        /// BusID, is marked not deleted and is saved with Update. With three entries and BusID 12,
        /// three new rows referencing bus 12 are written, and the list entries themselves are left
        /// unchanged.
        /// </summary>
        public void SaveAll(long BusID)
        {
            BusAutocarroMotorista Busme;
            for (int i = 0; i < this.Count; i++)
            {
                Busme = new BusAutocarroMotorista(Sige3.Business.Sige3AppBase.Database);
                Busme.InsertTemp();
                Busme.refUtilizador = this[i].refUtilizador;
                Busme.refBusAutocarro = BusID;
                Busme.deleted = Deleteds.NotDeleted;
                Busme.Update();

            }


        }

        /// <summary>
        /// Base-class hook that builds each element on the database passed in.
        /// </summary>
        protected override BusAutocarroMotorista CreateItem(Sige3Database database)
        {
            return new BusAutocarroMotorista(database);
        }
    }
}
