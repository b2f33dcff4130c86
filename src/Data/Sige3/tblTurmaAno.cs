/*
 * Abstract entity on DBEBase carrying a single Ano string; InitFromReader takes it from column 0,
 * and FillProperties and FillTypes list that one name and its String type at position 0.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	[global::System.Serializable()]
	public abstract class tblTurmaAno : DBEBase<Sige3Database>
	{
		#region Variaveis privadas

		private String _Ano = "";

		#endregion // Fim das variaveis privadas

		public tblTurmaAno(Sige3Database Database)
			: base(Database)
		{
		}

		#region Propriedades

		public virtual String Ano
		{
			get { return _Ano; }
			set { _Ano = value; }
		}

		#endregion

		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Ano = dr.GetString(0);
			return true;
		}

		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("Ano");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(String));
		}
	}
}
