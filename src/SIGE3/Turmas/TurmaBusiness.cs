/*
 * Business object for a Turma that passes its parent to the base constructor and re-types the
 * base's _parent as MioData.Turmas.Turma, casting on every read.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Applications;

using MioData = QuabeLor.Business;
namespace QuabeLor.Sige3.Turmas
{
    using QuabeLor.Business.Entidades;
    using QuabeLor.Business.Planos;
    using QuabeLor.Business.Turmas.Data;


    public class TurmaBusiness : QuabeLor.Business.Turmas.TurmaBusinessBase
	{
	    #region properties
            /// <summary>
            /// Reading throws InvalidCastException if base._parent holds an object that is not a
            /// MioData.Turmas.Turma.
            /// </summary>
            protected new MioData.Turmas.Turma _parent
		{
		    get
			{
			    return (MioData.Turmas.Turma)base._parent;
			}
		    set
			{
			    base._parent = value;
			}
		}
	    #endregion
        #region Constructors
		public TurmaBusiness(MioData.Turmas.Turma parent) : base(parent)
		{
		}
        #endregion
	}
}
