/*
 * Maps a two-column result row of decimal totals onto an entity for Sige3Database; the reader
 * fills the fields by column position, while the property and type lists describe them by name.
 */
using QuabeLor;
using System;
using System.Data;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblInovarReceitasRefeitorioPorSubSidio:DBEBase<Sige3Database>
    {
        public tblInovarReceitasRefeitorioPorSubSidio(Sige3Database Database):base(Database) { }
        

        private decimal _TotalRefeicoes = 0;
        public virtual decimal TotalRefeicoes{get{ return _TotalRefeicoes; }set { _TotalRefeicoes = value; }}
        private decimal _TotalMultas = 0;
        public virtual decimal TotalMultas{get{ return _TotalMultas; }set { _TotalMultas = value; }}
        protected override bool InitFromReader(IMioDataReader dr)
        { _TotalRefeicoes=dr.GetDecimal(0);
      _TotalMultas=dr.GetDecimal(1);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Names are listed alphabetically, so TotalMultas comes first here even though it is
            // read second.
            propriedades.Add("TotalMultas");
            propriedades.Add("TotalRefeicoes");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(decimal));
        }
    }
}
