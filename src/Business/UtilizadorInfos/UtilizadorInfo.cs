/*
 * Wraps one user-info row and gives access to the full Utilizador, which is loaded by UtilizadorID
 * on first read and then cached. The setter lets a caller supply the object directly, which skips
 * the lookup.
 */
using System;
using QuabeLor.Strings;using System.Text;
using QuabeLor.Data.Sige3;using QuabeLor.Forms;using System.IO;using System.Windows.Forms;using System.Diagnostics;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.UtilizadorInfos
{
    public class UtilizadorInfo : tblUtilizadorInfo, ICanBeConverted, IEntityWithID
    {
        private Utilizador _Utilizador;

        public UtilizadorInfo(Sige3Database db) : base(db) { }

        public Utilizador Utilizador
        {
            get
            {
                if (_Utilizador == null)
                    _Utilizador = Utilizador.GetByID(UtilizadorID);
                return _Utilizador;
            }
            set
            {
                _Utilizador = value;
            }
        }

        /// <summary>
        /// Lets a UtilizadorInfo be passed where a Utilizador is expected. It goes through the lazy
        /// property, so it may query the database, and m must not be null.
        /// </summary>
        public static implicit operator Utilizador(UtilizadorInfo m)
        {
            return m.Utilizador;
        }
        public object Convert()
        {
            return this.Utilizador;
        }
        /// <summary>
        /// Two rows are equal when their UtilizadorID values match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return (obj as UtilizadorInfo).UtilizadorID == this.UtilizadorID;
        }
        public long ID { get { return UtilizadorID; } }
    }
}
