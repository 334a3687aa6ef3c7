/*
 * Represents one C470 record as a mutable struct in BLOCO_C, mixing quantities, a unit, an item
 * value, tax codes, a rate and PIS and COFINS amounts. Each property wraps a private field with no
 * checks. LINHA gives the instance and eleven names to ArquivoDigital and returns its ToString
 * result, leaving FK and PK out.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC470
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
			return "C470";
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

		string _COD_ITEM;
		[RAttribute(FieldType.Alphanumeric, 60, false, -1)]
public string COD_ITEM
	{
		get
		{
			return _COD_ITEM;
		}
		set
		{
			_COD_ITEM = value;
		}
	}

		decimal? _QTD;
		[RAttribute(FieldType.Numeric, -1, false, 3)]
public decimal? QTD
	{
		get
		{
			return _QTD;
		}
		set
		{
			_QTD = value;
		}
	}

		/// <summary>
		/// QTD_CANC mirrors QTD: it is a nullable decimal whose attribute has 3 as its fourth
		/// argument. The two names are passed to ArquivoDigital one after the other.
		/// </summary>
		decimal? _QTD_CANC;
		[RAttribute(FieldType.Numeric, -1, false, 3)]
public decimal? QTD_CANC
	{
		get
		{
			return _QTD_CANC;
		}
		set
		{
			_QTD_CANC = value;
		}
	}

		string _UNID;
		[RAttribute(FieldType.Alphanumeric, 6, false, -1)]
public string UNID
	{
		get
		{
			return _UNID;
		}
		set
		{
			_UNID = value;
		}
	}

		/// <summary>
		/// This is the only non-nullable amount here, so it reads as 0 when unset. VL_PIS and
		/// VL_COFINS read as null.
		/// </summary>
		decimal _VL_ITEM;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal VL_ITEM
	{
		get
		{
			return _VL_ITEM;
		}
		set
		{
			_VL_ITEM = value;
		}
	}

		/// <summary>
		/// CST_ICMS and CFOP are strings even though they are tagged FieldType.Numeric. A code such
		/// as "0102" therefore keeps its leading zero, which an integer property would drop.
		/// </summary>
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

		decimal? _VL_PIS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_PIS
	{
		get
		{
			return _VL_PIS;
		}
		set
		{
			_VL_PIS = value;
		}
	}

		decimal? _VL_COFINS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_COFINS
	{
		get
		{
			return _VL_COFINS;
		}
		set
		{
			_VL_COFINS = value;
		}
	}


		public string LINHA
		{
			get
			{
				// Eleven names, where UNID and VL_ITEM sit between the quantities and the tax
				// codes. Any name that does not match a property exactly is still passed as a
				// string.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("COD_ITEM");
				a.Add("QTD");
				a.Add("QTD_CANC");
				a.Add("UNID");
				a.Add("VL_ITEM");
				a.Add("CST_ICMS");
				a.Add("CFOP");
				a.Add("ALIQ_ICMS");
				a.Add("VL_PIS");
				a.Add("VL_COFINS");

				return a.ToString();
			}
		}
	}
}
