/*
 * Stores one C490 record as a mutable struct nested in BLOCO_C, with the same value properties and
 * attributes as RC390 except for VL_RED_BC. LINHA passes the instance and the property names in
 * declaration order to ArquivoDigital and returns its ToString result.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC490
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
			return "C490";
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
		/// Nullable, so an unset rate reads as null. Its attribute is the only one here with a
		/// fixed second argument of 6 together with a fourth argument of 2.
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
				// Eight names, one fewer than RC390's list. With no VL_RED_BC in this struct,
				// COD_OBS follows VL_ICMS directly.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("CST_ICMS");
				a.Add("CFOP");
				a.Add("ALIQ_ICMS");
				a.Add("VL_OPR");
				a.Add("VL_BC_ICMS");
				a.Add("VL_ICMS");
				a.Add("COD_OBS");

				return a.ToString();
			}
		}
	}
}
