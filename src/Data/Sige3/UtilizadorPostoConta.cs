/*
 * Holds one row linking refUtilizador, refPosto and refPlano as a serializable entity on
 * DBEntityBase, plus an empty typed list class for it. Saving goes through FillProperties,
 * FillTypes and the two FillParameters methods. These must agree position by position: six column
 * names, their six types, then six values in the same order, with the update adding ID at the end.
 * Loading goes through InitFromReader, which reads eight columns by ordinal, including ID and UPD,
 * neither of which is among the six written columns.
 */
namespace QuabeLor.Data.Sige3 {

    using System;
    using System.Collections.Generic;
    [Serializable]
    public abstract class tblUtilizadorPostoConta
        :
            DBEntityBase<Sige3Database>
    {
        #region Atributos
        private long _ID = 0;
        private long _refUtilizador = 0;
        private long _refPosto = 0;
        private long _refPlano = 0;
        /// <summary>
        /// Starts at the fixed early value from its initializer; no save method here sends UPD, so
        /// it only holds what InitFromReader loaded or what a caller assigned.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// The save methods take USR and PC from Database.GetUSR() and Database.GetPC(), not from
        /// these fields, so assigning the properties changes nothing that gets written.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        #endregion

        #region Construtor
        public tblUtilizadorPostoConta(Sige3Database Database)
            : base(Database)
        { }
        #endregion

        #region Propriedades

        
        public override long ID {
            get {
                return _ID;
            }
            set {
                _ID = value;
            }
        }

        public virtual long refUtilizador {
            get {
                return _refUtilizador;
            }
            set {
                _refUtilizador = value;
            }
        }

        public virtual long refPosto {
            get {
                return _refPosto;
            }
            set {
                _refPosto = value;
            }
        }

        public virtual long refPlano {
            get {
                return _refPlano;
            }
            set {
                _refPlano = value;
            }
        }

        public virtual DateTime UPD {
            get {
                return _UPD;
            }
            set {
                _UPD = value;
            }
        }

        public virtual long USR {
            get {
                return _USR;
            }
            set {
                _USR = value;
            }
        }

        public virtual long PC {
            get {
                return _PC;
            }
            set {
                _PC = value;
            }
        }

        public override Deleteds deleted {
            get {
                return _deleted;
            }
            set {
                _deleted = value;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Adds deleted, PC, refPlano, refPosto, refUtilizador, USR in the same order as
        /// FillProperties and FillTypes; moving one line here without moving its partners in those
        /// two methods pairs a value with the wrong column name and type.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            // The enum goes out as its int value and InitFromReader casts ordinal 0 back to
            // Deleteds, so the numeric values of Deleteds are what the stored column holds.
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPlano);
            Parameters.Add(_refPosto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPlano);
            Parameters.Add(_refPosto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            // ID appears only in the update and only after the six column values, so it has no
            // entry in FillProperties or FillTypes.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads by fixed ordinal, so the result set must return deleted, ID, PC, refPlano,
        /// refPosto, refUtilizador, UPD, USR in exactly that order; every field is overwritten and
        /// the method returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refPlano = dr.GetInt64(3);
            _refPosto = dr.GetInt64(4);
            _refUtilizador = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refPlano");
            propriedades.Add("refPosto");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// One type per name in FillProperties, index for index: int for deleted at 0 and Int64 for
        /// the five long columns at 1 to 5.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
        #endregion

    }
    /// <summary>
    /// Generic list base for entities derived from tblUtilizadorPostoConta; it only forwards the
    /// database to DBEntityListBase and defines no query methods.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorPostoContaList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorPostoConta
    {
        
        #region Construtor
        public tblUtilizadorPostoContaList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
    }
}
