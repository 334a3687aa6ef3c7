/*
 * Carries one C425 record as a mutable struct in BLOCO_C: a constant REG of "C425", plain integers
 * FK and PK, and attribute-tagged wrappers over private fields. LINHA gives the instance and six
 * value names after REG to ArquivoDigital and returns its ToString result.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC425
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
			return "C425";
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

		/// <summary>
		/// QTD's attribute has 3 as its fourth argument, while the money amounts below use 2.
		/// </summary>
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
		/// VL_ITEM is non-nullable and defaults to 0. QTD, VL_PIS and VL_COFINS are nullable and
		/// default to null.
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
				// The names go in declaration order and exclude FK and PK. A property added to the
				// struct reaches ArquivoDigital only if its name is also added here.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("COD_ITEM");
				a.Add("QTD");
				a.Add("UNID");
				a.Add("VL_ITEM");
				a.Add("VL_PIS");
				a.Add("VL_COFINS");

				return a.ToString();
			}
		}
	}
}
