/*
 * Holds the values of one C160 record as a mutable struct inside BLOCO_C. REG always reports the
 * constant "C160", FK and PK are plain integers, and every other property wraps a private field
 * and carries an RAttribute. Because it is a value type, setting a property on a copy leaves the
 * original untouched.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public partial struct RC160
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _FK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _PK;

		/// <summary>
		/// Get-only with no backing field, so every instance returns "C160", default(RC160)
		/// included. The attribute's second argument, 4, equals the length of that code.
		/// </summary>
		[RAttribute(FieldType.Alphanumeric, 4, true, -1)]
public string REG
	{
		get
		{
			return "C160";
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

		string _COD_PART;
		[RAttribute(FieldType.Alphanumeric, 60, false, -1)]
public string COD_PART
	{
		get
		{
			return _COD_PART;
		}
		set
		{
			_COD_PART = value;
		}
	}

		string _VEIC_ID;
		[RAttribute(FieldType.Alphanumeric, 7, false, -1)]
public string VEIC_ID
	{
		get
		{
			return _VEIC_ID;
		}
		set
		{
			_VEIC_ID = value;
		}
	}

		/// <summary>
		/// Nullable, so an unset volume count reads as null rather than 0. The two weight
		/// properties below behave the same way.
		/// </summary>
		int? _QTD_VOL;
		[RAttribute(FieldType.Numeric, -1, false, -1)]
public int? QTD_VOL
	{
		get
		{
			return _QTD_VOL;
		}
		set
		{
			_QTD_VOL = value;
		}
	}

		decimal? _PESO_BRT;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? PESO_BRT
	{
		get
		{
			return _PESO_BRT;
		}
		set
		{
			_PESO_BRT = value;
		}
	}

		decimal? _PESO_LIQ;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? PESO_LIQ
	{
		get
		{
			return _PESO_LIQ;
		}
		set
		{
			_PESO_LIQ = value;
		}
	}

		string _UF_ID;
	}
}
