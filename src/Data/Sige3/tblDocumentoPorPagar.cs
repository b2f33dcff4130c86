/*
 * Holds one row made of a document id and its decimal amount, filled column by column from a data
 * reader. Only reading is defined here; the class builds no insert or update parameter lists.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoPorPagar : DBEBase<Sige3Database>
  {
	
	#region Members
		// variables
	private Int64 _DocumentoID = 0;
	private decimal _PorPagar = 0; 
		#endregion Members
		#region Properties
		public tblDocumentoPorPagar(Sige3Database Database) : base(Database)
		{ }
		
		// obtem ou define a propriedade DocumentoId
		public virtual Int64 DocumentoID
		{
			get { return _DocumentoID; }
			set { _DocumentoID = value; }
		}
		
		// obtem ou define a propriedade PorPagar
		public virtual decimal PorPagar
		{
			get { return _PorPagar; }
			set { _PorPagar = value; }
		}
		#endregion Properties

		#region Methods
		// le o registo corrente do data reader
	protected override bool InitFromReader(IMioDataReader dr)
	{
		 // Reads by position, so the result set must put the Int64 id in column 0 and the decimal
		 // amount in column 1.
		 _DocumentoID = dr.GetInt64(0);
		 _PorPagar = dr.GetDecimal(1);
	return true;
	}
		#endregion Methods
        
		#region MyRegion

	  protected override void FillProperties(List<string> propriedades)
		{
		  // The names pair by position with the types in FillTypes, so both lists must keep the
		  // same order.
		  propriedades.Add("DocumentoID");
		  propriedades.Add("PorPagar");
		}

  	protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
		  tipos.Add(typeof(Int64));
		  tipos.Add(typeof(decimal));
		}
		
		#endregion
	}
}
