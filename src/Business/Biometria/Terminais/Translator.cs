using System;

namespace QuabeLor.Business.Biometria.Terminais
{
	public class Translator<TSource,TOutput>
	{	
		/// <summary>
		/// Applies the primitive copy first, then lets a Translate_ overload for the exact pair T0,
		/// T1, if one exists, overwrite output.
		/// </summary>
		public void Translate<T0, T1>(ref T0 src, ref T1 output)
		{			
			SupremaUtil.TranslatePrimitive(ref src, ref output);		
						
			try
			{
				// The lookup is made on the enclosing type, and needs
				// exact by-ref parameter types; with no matching Translate_ overload it returns
				// null and only the primitive copy applies.
				var m = typeof(Translator<TSource, TOutput>).GetMethod("Translate_",new Type[2] { typeof(T0).MakeByRefType(), typeof(T1).MakeByRefType() });
				// Invoke receives boxed copies of the arguments, so only the returned value
				// reaches the caller's output.
				if (m != null) output = (T1)m.Invoke(this, new object[2] { src, output });
			}
			finally
			{
				
			}
			
		}

		public CXX_BS2Schedule Translate_(ref CSP_BS2Schedule src, ref CXX_BS2Schedule output)
		{
			SupremaUtil.TranslatePrimitive(ref src, ref output);
			byte[] ob = new byte[0];
			// Any nonzero isDaily selects the daily layout; zero selects weekly.
			if (src.isDaily != 0)
				ob = SupremaUtil.StructToBytes(ref src.scheduleUnion.daily);
			else
				ob = SupremaUtil.StructToBytes(ref src.scheduleUnion.weekly);

			// Zeroing first leaves no stale bytes past ob.Length; Array.Copy throws if ob exceeds
			// the buffer.
			Array.Clear(output.scheduleUnion, 0, output.scheduleUnion.Length);
			Array.Copy(ob, output.scheduleUnion, ob.Length);
			return output;
		}

		public CSP_BS2Schedule Translate_(ref CXX_BS2Schedule src, ref CSP_BS2Schedule output)
		{
			SupremaUtil.TranslatePrimitive(ref src, ref output);					
								
			// Reads the byte buffer back as the struct the flag selects, reversing the other
			// overload.
			if (src.isDaily != 0)
				output.scheduleUnion.daily = SupremaUtil.BytesToStruct<BS2DailySchedule>(ref src.scheduleUnion);
			else
				output.scheduleUnion.weekly = SupremaUtil.BytesToStruct<BS2WeeklySchedule>(ref src.scheduleUnion);			
			
			return output;
		}

	}	
}
