/*
 * Models one C390 record as a mutable struct in BLOCO_C; every amount and the rate are nullable
 * decimals that read as null until set. LINHA passes the instance and an ordered list of property
 * names to ArquivoDigital and returns its ToString result. CST_ICMS and CFOP are the only value
 * properties whose attribute has true as its third argument, the same flag REG carries.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC390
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
			return "C390";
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

		string _CST_ICMS;
		[RAttribute(FieldType.Numeric, 3, true, -1)]
public string CST_ICMS
	{
		get
		{
			return _CST_ICMS;
		}
		set
		{
			_CST_ICMS = value;
		}
	}

		string _CFOP;
		[RAttribute(FieldType.Numeric, 4, true, -1)]
public string CFOP
	{
		get
		{
			return _CFOP;
		}
		set
		{
			_CFOP = value;
		}
	}

		/// <summary>
		/// This is the only attribute in the struct with both a fixed second argument (6) and a
		/// fourth argument of 2. The amount properties below use -1 and 2 instead.
		/// </summary>
		decimal? _ALIQ_ICMS;
		[RAttribute(FieldType.Numeric, 6, false, 2)]
public decimal? ALIQ_ICMS
	{
		get
		{
			return _ALIQ_ICMS;
		}
		set
		{
			_ALIQ_ICMS = value;
		}
	}

		decimal? _VL_OPR;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_OPR
	{
		get
		{
			return _VL_OPR;
		}
		set
		{
			_VL_OPR = value;
		}
	}

		decimal? _VL_BC_ICMS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_BC_ICMS
	{
		get
		{
			return _VL_BC_ICMS;
		}
		set
		{
			_VL_BC_ICMS = value;
		}
	}

		decimal? _VL_ICMS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_ICMS
	{
		get
		{
			return _VL_ICMS;
		}
		set
		{
			_VL_ICMS = value;
		}
	}

		decimal? _VL_RED_BC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_RED_BC
	{
		get
		{
			return _VL_RED_BC;
		}
		set
		{
			_VL_RED_BC = value;
		}
	}

		string _COD_OBS;
		[RAttribute(FieldType.Alphanumeric, 6, false, -1)]
public string COD_OBS
	{
		get
		{
			return _COD_OBS;
		}
		set
		{
			_COD_OBS = value;
		}
	}


		public string LINHA
		{
			get
			{
				// The names follow the declaration order of the properties. VL_RED_BC sits between
				// VL_ICMS and COD_OBS, which is the one place where this list differs from
				// RC490's.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("CST_ICMS");
				a.Add("CFOP");
				a.Add("ALIQ_ICMS");
				a.Add("VL_OPR");
				a.Add("VL_BC_ICMS");
				a.Add("VL_ICMS");
				a.Add("VL_RED_BC");
				a.Add("COD_OBS");

				return a.ToString();
			}
		}
	}
}
