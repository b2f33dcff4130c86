/*
 * Entity for the user bus table that adds a text form of Quantidade and a shallow Clone.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.Autocarros
{
    public class UtilizadorBus : tblutilizadorbus
    {
        public UtilizadorBus(Sige3Database db)
            : base(db)
        {
        }


        #region PlainProperties
		public string QuantidadeStr
		{
			get { return QuabeLor.MioConv.ToStr(this.Quantidade); }
		}

        
		#endregion PlainProperties


        #region OTJ2

    	/// <summary>
    	/// Memberwise copy: reference fields are shared with the original.
    	/// </summary>
    	public UtilizadorBus Clone()
    	{
    		return (UtilizadorBus)MemberwiseClone();
    	}

    	private void ClearPointers()
    	{
    	}



        #endregion OTJ2
    }
   
}
