/*
 * Maps a single-column result row holding one decimal total onto an entity for Sige3Database:
 * InitFromReader fills the value by column position, while FillProperties and FillTypes describe
 * it by name and type.
 */
using QuabeLor;
using System;
using System.Data;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblInovarCarregamentosPorFuncionario:DBEBase<Sige3Database>
    {
        public tblInovarCarregamentosPorFuncionario(Sige3Database Database):base(Database) { }
        

        private decimal _Total = 0;
        public virtual decimal Total{get{ return _Total; }set { _Total = value; }}
        protected override bool InitFromReader(IMioDataReader dr)
        { _Total=dr.GetDecimal(0);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Total");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(decimal));
        }
    }
}
