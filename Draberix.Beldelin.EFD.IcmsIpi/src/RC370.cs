/*
 * Represents one C370 record as a mutable struct in BLOCO_C, with a constant REG of "C370", plain
 * integers FK and PK, and attribute-tagged wrappers over private fields. LINHA builds the text by
 * giving the instance and an ordered list of property names to ArquivoDigital and returning its
 * ToString result. FK and PK are not in that list.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC370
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
			return "C370";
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

		/// <summary>
		/// NUM_ITEM is a nullable decimal, so an unset item number reads as null. VL_ITEM, by
		/// contrast, is non-nullable and reads as 0 when unset.
		/// </summary>
		decimal? _NUM_ITEM;
		[RAttribute(FieldType.Numeric, 3, false, -1)]
public decimal? NUM_ITEM
	{
		get
		{
			return _NUM_ITEM;
		}
		set
		{
			_NUM_ITEM = value;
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

		decimal? _VL_DESC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_DESC
	{
		get
		{
			return _VL_DESC;
		}
		set
		{
			_VL_DESC = value;
		}
	}


		public string LINHA
		{
			get
			{
				// Seven names, passed in this order. Each one must spell a property of this struct
				// exactly, because only strings are passed.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("NUM_ITEM");
				a.Add("COD_ITEM");
				a.Add("QTD");
				a.Add("UNID");
				a.Add("VL_ITEM");
				a.Add("VL_DESC");

				return a.ToString();
			}
		}
	}
}
