/*
 * Maps a five-column row (online flag, last communication time, counter, name and type) onto an
 * entity, and loads a list of such rows through a stored procedure. Concrete subclasses supply the
 * item type. The base classes call InitFromReader for each row and use FillProperties and
 * FillTypes as parallel lists of property names and their types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class AcessosDashboard : DBEBase<Sige3Database>
    {
        private bool _Online = false;
        /// <summary>
        /// Starts at a fixed early date rather than DateTime.MinValue.
        /// </summary>
        private DateTime _LastCom = new DateTime(1800, 1, 1);
        private long _Contador = 0;
        private string _Nome = "";
        private int _Tipo = 0;

        public AcessosDashboard(Sige3Database Database) : base(Database)
        {
        }

        public virtual bool Online
        {
            get { return _Online; }
            set { _Online = value; }
        }

        public virtual DateTime LastCom
        {
            get { return _LastCom; }
            set { _LastCom = value; }
        }

        public virtual long Contador
        {
            get { return _Contador; }
            set { _Contador = value; }
        }

        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Reads by column position, so the procedure's result must list the online flag, last
        /// communication time, counter, name and type in that order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Online = dr.GetBoolean(0);
            _LastCom = dr.GetDateTime(1);
            _Contador = dr.GetInt64(2);
            _Nome = dr.GetString(3);
            _Tipo = dr.GetInt32(4);
            return true ;
        }

        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("Contador");
            propriedades.Add("LastCom");
            propriedades.Add("Nome");
            propriedades.Add("Online");
            propriedades.Add("Tipo");
        }

        /// <summary>
        /// Types line up by index with the names added in FillProperties: Contador long, LastCom
        /// DateTime, Nome string, Online bool, Tipo int. When adding a column, keep both lists in
        /// the same order.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
        {
            tipos.Add(typeof(long));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
        }
    }

    [Serializable]
    public abstract class AcessosDashboardList<T> : DBViewBase<T, Sige3Database> where T : AcessosDashboard
    {
        public AcessosDashboardList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Loads every row from the named stored procedure, which takes no parameters.
        /// </summary>
        public void SelectAll()
        {
            LoadFromSP("AcessosDashboard_clist_SelectAll");
        }
    }
}
