/*
 * Keeps one C420 record as a mutable struct nested in BLOCO_C. LINHA passes the instance and the
 * REG, COD_TOT_PAR, VLR_ACUM_TOT, NR_TOT and DESCR_NR_TOT names, in that order, to ArquivoDigital
 * and returns its ToString result.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC420
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _FK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _PK;

		[RAttribute(FieldType.Alphanumeric, 4, true, -1)]
public string REG
	{
		get
		{
			return "C420";
		}
	}


		public int FK
		{
			get
			{
				return _FK;
			}

			set
			{
				_FK = value;
			}
		}


		public int PK
		{
			get
			{
				return _PK;
			}

			set
			{
				_PK = value;
			}
		}

		string _COD_TOT_PAR;
		[RAttribute(FieldType.Alphanumeric, 7, false, -1)]
public string COD_TOT_PAR
	{
		get
		{
			return _COD_TOT_PAR;
		}
		set
		{
			_COD_TOT_PAR = value;
		}
	}

		/// <summary>
		/// Non-nullable, so an accumulated total that was never set reads as 0 rather than null.
		/// NR_TOT, which is int?, reads as null instead.
		/// </summary>
		decimal _VLR_ACUM_TOT;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal VLR_ACUM_TOT
	{
		get
		{
			return _VLR_ACUM_TOT;
		}
		set
		{
			_VLR_ACUM_TOT = value;
		}
	}

		int? _NR_TOT;
		[RAttribute(FieldType.Numeric, 2, false, -1)]
public int? NR_TOT
	{
		get
		{
			return _NR_TOT;
		}
		set
		{
			_NR_TOT = value;
		}
	}

		string _DESCR_NR_TOT;
		[RAttribute(FieldType.Numeric, -1, false, -1)]
public string DESCR_NR_TOT
	{
		get
		{
			return _DESCR_NR_TOT;
		}
		set
		{
			_DESCR_NR_TOT = value;
		}
	}


		/// <summary>
		/// A public enum field with no RAttribute, and it is not among the names LINHA passes. On a
		/// default instance it holds the enum's zero value.
		/// </summary>
		public BLOCO_C.enumTotECF TOTALIZADOR;

		public string LINHA
		{
			get
			{
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("COD_TOT_PAR");
				a.Add("VLR_ACUM_TOT");
				a.Add("NR_TOT");
				a.Add("DESCR_NR_TOT");

				return a.ToString();
			}
		}
	}
}
