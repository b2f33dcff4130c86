/*
 * Typed list base for tblUtilizadoresConjunto rows with one query per reference column: user, user
 * group, class, year, cycle and SMS agenda. Each method passes its single long reference to a
 * stored procedure named after that column, through the inherited LoadFromSP.
 */
using System;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadoresConjuntoList<T> : DBEntityListBase<T, Sige3Database>
		where T: tblUtilizadoresConjunto
	{
        public tblUtilizadoresConjuntoList(Sige3Database Database)
            :
            base(Database)
        {
        }

        public void SelectByrefUtilizador(long refUtilizador)
        {
            // Procedure names here follow the table_SelectBy plus column pattern, with no _clist_
            // segment; the string must match the database name exactly.
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefUtilizador", new object[] {refUtilizador});
        }

        public void SelectByrefUtilizadorGrupo(long refUtilizadorGrupo)
        {
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefUtilizadorGrupo", new object[] {refUtilizadorGrupo});
        }

        public void SelectByrefTurma(long refTurma)
        {
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefTurma", new object[] {refTurma});
        }

        public void SelectByrefAno(long refAno)
        {
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefAno", new object[] {refAno});
        }

        public void SelectByrefCiclo(long refCiclo)
        {
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefCiclo", new object[] {refCiclo});
        }

        public void SelectByrefSMSAgenda(long refSMSAgenda)
        {
            this.LoadFromSP("tblUtilizadoresConjunto_SelectByrefSMSAgenda", new object[] {refSMSAgenda});
        }
	}
}
