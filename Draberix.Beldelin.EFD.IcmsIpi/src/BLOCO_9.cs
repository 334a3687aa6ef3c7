/*
 * Assembles the closing block of the digital file. Four nested DAO classes fill process-wide
 * static lists with 9001, 9900, 9990 and 9999 records, and four structs turn each record into an
 * output line through their LINHA property. R9900DAO reads the static record lists of BLOCO_0
 * through BLOCO_1 and of this block, and adds one count entry for each list that is not empty. The
 * calls depend on order: R9001DAO first, then R9900DAO, then R9990DAO, which counts both earlier
 * lists, and R9999DAO last, after every block counter is final. Each Retrieve clears its own list
 * first, so running the whole sequence again replaces the previous result instead of adding to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Holds the records of the closing block in static lists shared by the whole process. Only one
    /// file can be assembled at a time, and each DAO overwrites the previous contents.
    /// </summary>
    internal sealed class BLOCO_9
    {
        /// <summary>
        /// Every member is static or a nested type, so a BLOCO_9 instance carries no state of its
        /// own. The DAOs and lists are reached through the class name, and creating an instance
        /// changes nothing.
        /// </summary>
        public BLOCO_9() { }
        /// <summary>
        /// There is one list per record type. Each DAO below clears and refills exactly one of
        /// them.
        /// </summary>
        public static List<R9001> _R9001 = new List<R9001>();
        /// <summary>
        /// Filled only by R9900DAO, which also reads it back for its own self-count entry. R9990DAO
        /// reads it afterwards to get the block's line total.
        /// </summary>
        public static List<R9900> _R9900 = new List<R9900>();
        /// <summary>
        /// Holds the single 9990 record once R9990DAO has run. R9900DAO never reads this list and
        /// writes the 9990 count as a literal instead.
        /// </summary>
        public static List<R9990> _R9990 = new List<R9990>();
        /// <summary>
        /// Holds the single 9999 record once R9999DAO has run. Like 9990, its entry in the 9900
        /// counts is a literal 1 and is not taken from this list.
        /// </summary>
        public static List<R9999> _R9999 = new List<R9999>();
        /// <summary>
        /// Builds the opening record of the closing block without any database query.
        /// </summary>
        public class R9001DAO : IRegistroDAO
        {
            /// <summary>
            /// Monta o registro sem consulta a banco.
            /// </summary>
            public void Retrieve()
            {
                // Clear, build and Add all sit inside this try, so a failure at any step reaches
                // the catch below.
                try
                {
                    // Clearing keeps exactly one 9001 record however many times this runs.
                    _R9001.Clear();

                    // R9001 is a struct, so this variable holds the record itself rather than a
                    // reference to one.
                    R9001 reg_9001;

                    // A fresh struct starts with FK, PK and IND_MOV all at 0 until they are set
                    // below. FK is never set here, so the stored 9001 record keeps FK 0.
                    reg_9001 = new R9001();
                    // IND_MOV is always 0 here. The 9900, 9990 and 9999 lines always give this
                    // block content, so it is never built as empty.
                    reg_9001.IND_MOV = 0;
                    // PK 1 is the key that every 9900 record points back to through FK.
                    reg_9001.PK = 1;
                    // Adding a struct stores a copy, so any change made to reg_9001 after this
                    // line would not reach the record in the list.
                    _R9001.Add(reg_9001);
                }
                catch (Exception ex)
                {
                    // The error is logged here and then thrown again, so the caller still sees the
                    // failure.
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Builds one count line per register type that has records in any block, followed by fixed
        /// lines for 9990 and 9999.
        /// </summary>
        public class R9900DAO : IRegistroDAO
        {
            /// <summary>
            /// Monta o registro a partir de BLOCO_0, BLOCO_B, BLOCO_C, BLOCO_D, BLOCO_E, BLOCO_G, BLOCO_H, BLOCO_K, BLOCO_1, BLOCO_9
            /// </summary>
            public void Retrieve()
            {
                // Everything from the Clear to the last Add is inside this try. An exception
                // partway through leaves _R9900 holding only the entries that were added before
                // it.
                try
                {
                    // Clearing first lets the method run again without appending duplicate count
                    // lines to an earlier run's results.
                    _R9900.Clear();

                    // One struct variable is reused for every entry. Each Add stores a copy, so
                    // assigning a new R9900() to it later never alters entries already in the
                    // list.
                    R9900 reg_9900;

                    // The counter is local, so numbering restarts at 1 on every run. For example,
                    // if only 0000, 0001 and 0005 have records in block 0, they get PK 1, 2 and 3,
                    // and the next non-empty list after them gets 4.
                    int pk_9900 = 1;

                    // Each register type gets one 9900 line with its code and how many records it
                    // holds. Types with no records are skipped, so they never show up as a zero
                    // count.
                    if (BLOCO_0._R0000.Count > 0)
                    {
                        reg_9900 = new R9900();
                        // The code is read from the first record because REG is a fixed per-type
                        // value. The Count > 0 guard means FirstOrDefault always has a record to
                        // return here.
                        reg_9900.REG_BLC = BLOCO_0._R0000.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0000.Count);
                        // PKs are numbered 1, 2, 3 in the order lines are added. Reordering these
                        // blocks changes both the numbering and the output order.
                        reg_9900.PK = pk_9900++;
                        // FK 1 ties every 9900 line to the single 9001 record, which R9001DAO
                        // always creates with PK 1.
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // 0001 is checked right after 0000, so when both have records, 0001 takes PK
                    // 2. An empty list here uses up no number, and the next non-empty type takes
                    // it instead.
                    if (BLOCO_0._R0001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0005.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0005.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0005.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0100.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0100.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0100.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // The count is read from the list as it stands at this moment. Records added
                    // to BLOCO_0._R0150 after this method runs are not reflected in this entry
                    // until R9900DAO runs again.
                    if (BLOCO_0._R0150.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0150.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0150.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0175.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0175.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0175.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0190.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0190.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0190.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // The count is only the list's Count property. If the list holds duplicate
                    // records, each one is counted as a separate line.
                    if (BLOCO_0._R0200.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0200.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0200.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0205.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0205.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0205.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0400.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0400.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0400.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    if (BLOCO_0._R0450.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0450.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0450.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // The block-0 closing record is counted like any other type. If its list has
                    // not been filled when this method runs, block 0 appears in the counts without
                    // a 0990 entry.
                    if (BLOCO_0._R0990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_0._R0990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_0._R0990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #region [BLOCO_B]

                    // Block B starts here. The checks follow block order 0, B, C, D, E, G, H, K,
                    // 1, 9, and PKs are given out in that order. A block whose lists are all empty
                    // adds no count entries at all.
                    if (BLOCO_B._RB001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_B._RB001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_B._RB001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // Block B's closing type is checked like its opening type. It gets an entry
                    // only when BLOCO_B._RB990 has at least one record.
                    if (BLOCO_B._RB990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_B._RB990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_B._RB990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_C]

                    // Block C has the longest run of checks. A new type check placed anywhere in
                    // this sequence takes the next PK and moves the PK of every later entry up by
                    // one.
                    if (BLOCO_C._RC001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC100.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC100.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC100.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC101.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC101.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC101.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC110.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC110.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC110.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC113.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC113.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC113.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC114.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC114.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC114.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC115.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC115.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC115.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC116.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC116.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC116.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC120.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC120.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC120.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC140.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC140.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC140.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC141.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC141.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC141.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    // Each check only reads a list and never changes it. The order of these checks
                    // therefore affects only PK numbering and entry order, not the counts
                    // themselves.
                    if (BLOCO_C._RC160.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC160.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC160.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC170.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC170.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC170.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC190.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC190.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC190.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC300.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC300.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC300.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC310.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC310.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC310.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC320.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC320.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC320.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC321.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC321.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC321.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC350.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC350.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC350.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC370.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC370.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC370.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC390.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC390.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC390.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    // C400 through C490 follow the same pattern. Each count reflects whatever
                    // BLOCO_C's DAOs left in the matching list before this method was called.
                    if (BLOCO_C._RC400.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC400.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC400.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC405.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC405.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC405.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC420.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC420.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC420.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC425.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC425.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC425.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC460.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC460.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC460.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC470.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC470.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC470.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC490.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC490.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC490.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC500.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC500.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC500.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC590.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC590.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC590.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC800.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC800.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC800.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC850.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC850.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC850.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC860.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC860.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC860.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_C._RC890.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC890.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC890.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    // C990 is the last type checked for block C. After it the PK counter carries
                    // on into block D without a gap.
                    if (BLOCO_C._RC990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_C._RC990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_C._RC990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_D]

                    // Block D uses the same pattern with BLOCO_D's static lists. An unfilled list
                    // gives no entry and raises no error, so a block whose DAOs did not run is
                    // silently left out of the counts.
                    if (BLOCO_D._RD001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_D._RD100.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD100.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD100.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_D._RD190.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD190.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD190.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_D._RD500.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD500.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD500.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_D._RD590.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD590.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD590.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_D._RD990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_D._RD990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_D._RD990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_E]

                    // Block E entries follow block D in PK order. Each of its eight types is
                    // counted only when its list holds at least one record.
                    if (BLOCO_E._RE001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE100.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE100.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE100.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE110.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE110.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE110.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE200.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE200.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE200.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE210.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE210.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE210.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE300.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE300.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE300.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE310.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE310.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE310.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_E._RE990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_E._RE990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_E._RE990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_G]

                    // Block G has only its opening and closing types checked here, so nothing else
                    // from BLOCO_G is counted.
                    if (BLOCO_G._RG001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_G._RG001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_G._RG001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_G._RG990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_G._RG990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_G._RG990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_H]
                    // Block H follows the same pattern. Its entries continue the PK sequence from
                    // block G.
                    if (BLOCO_H._RH001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_H._RH001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_H._RH001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_H._RH005.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_H._RH005.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_H._RH005.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_H._RH010.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_H._RH010.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_H._RH010.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_H._RH020.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_H._RH020.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_H._RH020.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_H._RH990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_H._RH990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_H._RH990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    #endregion

                    #region [BLOCO_K]

                    // Block K, like G, has only its opening and closing types checked.
                    if (BLOCO_K._RK001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_K._RK001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_K._RK001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_K._RK990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_K._RK990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_K._RK990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_1]

                    // Block 1 is the last data block checked before this block's own types.
                    if (BLOCO_1._R1001.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_1._R1010.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1010.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1010.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_1._R1400.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1400.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1400.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_1._R1600.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1600.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1600.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_1._R1601.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1601.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1601.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    if (BLOCO_1._R1990.Count > 0)
                    {
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_1._R1990.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_1._R1990.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    #endregion

                    #region [BLOCO_9]

                    // This relies on R9001DAO having run first. Otherwise _R9001 is empty and 9001
                    // is left out of the counts.
                    if (BLOCO_9._R9001.Count > 0)
                    {
                        // R9001's REG getter always returns the constant 9001. Since R9001DAO
                        // clears its list and adds exactly one record, this count is 1 when that
                        // DAO ran once beforehand.
                        reg_9900 = new R9900();
                        reg_9900.REG_BLC = BLOCO_9._R9001.FirstOrDefault().REG;
                        reg_9900.QTD_REG_BLC = (BLOCO_9._R9001.Count);
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }
                    // This test only looks at entries added earlier in this method, so the count
                    // line for 9900 appears only if at least one earlier register had data. Any
                    // type added before this point must be reflected in the + 3 below.
                    if (BLOCO_9._R9900.Count > 0)
                    {
                        reg_9900 = new R9900();
                        // The code comes from the first entry already in the list. R9900.REG
                        // returns the same constant for every entry, so it does not matter which
                        // entry that is.
                        reg_9900.REG_BLC = BLOCO_9._R9900.FirstOrDefault().REG;
                        // The 9900 line for 9900 itself has to count records that do not exist
                        // yet. N entries are already in the list at this point. This entry, the
                        // 9990 entry and the 9999 entry follow, so the final total is N + 3. For
                        // example, 40 earlier entries give 43 lines of type 9900.
                        reg_9900.QTD_REG_BLC = (BLOCO_9._R9900.Count + 3);
                        // This self-count entry takes the PK after the last register type counted
                        // above. Only the 9990 and 9999 entries come after it.
                        reg_9900.PK = pk_9900++;
                        reg_9900.FK = 1;
                        _R9900.Add(reg_9900);
                    }

                    // 9990 and 9999 are listed with a fixed count of 1 even though _R9990 and
                    // _R9999 are still empty here. Their DAOs run later and each adds exactly one
                    // record.
                    reg_9900 = new R9900();
                    // This literal has to match the value returned by R9990.REG. It is typed here
                    // and not read from the struct, so a change to that getter would not be picked
                    // up.
                    reg_9900.REG_BLC = "9990";
                    // The count of 1 is correct only because R9990DAO clears its list and then
                    // adds exactly one record.
                    reg_9900.QTD_REG_BLC = 1;
                    reg_9900.PK = pk_9900++;
                    reg_9900.FK = 1;
                    _R9900.Add(reg_9900);

                    // This must stay the last entry added. Any entry appended after it would not
                    // be covered by the + 3 above.
                    reg_9900 = new R9900();
                    // This literal must match R9999.REG. Adding this entry and the 9990 entry
                    // without any condition is what the + 3 above counts on.
                    reg_9900.REG_BLC = "9999";
                    // The count of 1 holds because R9999DAO also clears its list and adds a single
                    // record.
                    reg_9900.QTD_REG_BLC = 1;
                    reg_9900.PK = pk_9900++;
                    reg_9900.FK = 1;
                    _R9900.Add(reg_9900);

                    #endregion



                }
                catch (Exception ex)
                {
                    // The failure is logged and thrown again. The list is then left partly filled,
                    // and R9990DAO would count that partial list if it ran afterwards.
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Derives the closing block's line count from the 9001 and 9900 lists, so it must run
        /// after R9001DAO and R9900DAO.
        /// </summary>
        public class R9990DAO : IRegistroDAO
        {
            /// <summary>
            /// Monta o registro a partir da quantidade de registros do bloco 9
            /// </summary>
            public void Retrieve()
            {
                // The Clear and the Add are both covered by this try. A failure between them
                // leaves _R9990 empty.
                try
                {
                    // Clearing first keeps a single 9990 record across repeated runs.
                    _R9990.Clear();

                    // R9990 is a struct, so only the copy added to the list below is kept.
                    R9990 reg_9990;

                    // FK and PK are never set on this record and keep their default 0. They are
                    // not written to the line either way.
                    reg_9990 = new R9990();
                    // The closing block is 9001 lines plus 9900 lines plus one 9990 line and one
                    // 9999 line, which is where the + 2 comes from. For example, 1 + 45 + 2 = 48.
                    // This assumes R9001DAO and R9900DAO have already filled their lists in this
                    // run.
                    reg_9990.QTD_LIN_9 = _R9001.Count + (_R9900.Count) + 2;
                    // The record is added without any condition, so _R9990 always ends with
                    // exactly one record. This matches the literal count of 1 in R9900DAO's 9990
                    // entry.
                    _R9990.Add(reg_9990);
                }
                catch (Exception ex)
                {
                    // The error is logged, then the same exception object is thrown again to the
                    // caller.
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Builds the file's final record holding the total line count, so it must run after every
        /// block, including this one, has been assembled.
        /// </summary>
        public class R9999DAO : IRegistroDAO
        {
            /// <summary>
            /// Monta um registro a partir da quantidade de registro em todos os outros blocos
            /// </summary>
            public void Retrieve()
            {
                // An exception in the sum or the Add reaches the catch below after the list has
                // already been cleared, which leaves _R9999 empty.
                try
                {
                    // Clearing first keeps a single 9999 record across repeated runs.
                    _R9999.Clear();

                    // Declared as a struct value, so the list keeps its own copy once the record
                    // is added.
                    R9999 reg_9999;

                    // Example: block counters of 20, 2, 150, 3, 12, 2, 5, 2, 4 and 48 sum to 248,
                    // which gives a QTD_LIN of 249. All ten counters are static members read as
                    // they stand when this method runs.
                    reg_9999 = new R9999();
                    // The file's line total is the sum of each block's contador plus 1. The value
                    // is only correct if every block counter is up to date before this runs.
                    reg_9999.QTD_LIN =
                        BLOCO_0BO.contador +
                        BLOCO_BBO.contador +
                        BLOCO_CBO.contador +
                        BLOCO_DBO.contador +
                        BLOCO_EBO.contador +
                        BLOCO_GBO.contador +
                        BLOCO_HBO.contador +
                        BLOCO_KBO.contador +
                        BLOCO_1BO.contador +
                        BLOCO_9BO.contador + 1;
                    // The record is added even when every counter is 0, and in that case QTD_LIN
                    // is 1.
                    _R9999.Add(reg_9999);
                }
                catch (Exception ex)
                {
                    // Unlike the other DAOs, this path rethrows without calling Globals.gravaLog.
                    throw ex;
                }
            }
        }
        //================================================================
        // 9001
        //================================================================
        #region [R9001]
        public struct R9001
        {
            /// <summary>
            /// DebuggerBrowsable Never hides this backing field from the debugger's variable
            /// windows. The FK property below still shows the value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _FK;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _PK;
            /// <summary>
            /// Set to 0 by R9001DAO. The struct's default is also 0, so a record that was never set
            /// writes the same value.
            /// </summary>
            private int _IND_MOV;

            /// <summary>
            /// REG has only a getter that returns a constant, so every R9001 carries the code 9001
            /// and no caller can change it.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "9001"; } }
            /// <summary>
            /// FK and PK have no RAttribute and are not added in LINHA. They link records in memory
            /// but never reach the output line. R9001DAO sets PK to 1 and leaves FK at 0.
            /// </summary>
            public int FK { get { return _FK; } set { _FK = value; } }
            public int PK { get { return _PK; } set { _PK = value; } }
            /// <summary>
            /// IND_MOV is the only settable value that LINHA writes for this record.
            /// </summary>
            [RAttribute(FieldType.Numeric, 1, true, -1)]
            public int IND_MOV
            {
                get { return _IND_MOV; }
                set { _IND_MOV = value; }
            }
            /// <summary>
            /// The line is built fresh on every read, so it always reflects the struct's current
            /// field values. Nothing is cached.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The fields are written in the order they are added, so these calls define
                    // the column order of the output line.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    // The strings passed here are the struct's property names, so renaming a
                    // property means changing the matching string too.
                    linha.Add("REG");
                    linha.Add("IND_MOV");
                    return linha.ToString();
                }
            }
        }
        #endregion
        //================================================================
        // 9900
        //================================================================
        #region [R9900]
        public struct R9900
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _FK;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _PK;
            /// <summary>
            /// Holds the code of the register type being counted. It is copied from that type's REG
            /// property, or given as a literal for 9990 and 9999.
            /// </summary>
            private string _REG_BLC;
            /// <summary>
            /// Record count for that type. For the 9900 self-entry it includes entries that are
            /// added after it.
            /// </summary>
            private int _QTD_REG_BLC;

            /// <summary>
            /// The getter returns a constant, so every count entry carries the same record code
            /// whatever register it counts.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "9900"; } }
            /// <summary>
            /// R9900DAO gives every entry FK 1, which points to the single 9001 record. Like PK,
            /// this value is not written by LINHA.
            /// </summary>
            public int FK { get { return _FK; } set { _FK = value; } }
            public int PK { get { return _PK; } set { _PK = value; } }
            [RAttribute(FieldType.Alphanumeric, 4, false, -1)]
            public string REG_BLC { get { return _REG_BLC; } set { _REG_BLC = value; } }
            [RAttribute(FieldType.Numeric, -1, false, -1)]
            public int QTD_REG_BLC { get { return _QTD_REG_BLC; } set { _QTD_REG_BLC = value; } }
            /// <summary>
            /// As with R9001, the line is rebuilt on every read from the current field values.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The field order here, code then block register then count, is the order in
                    // which the line is written.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("REG_BLC");
                    linha.Add("QTD_REG_BLC");
                    return linha.ToString();
                }
            }
        }
        #endregion
        //================================================================
        // 9990
        //================================================================
        #region [R9990]
        public struct R9990
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _FK;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _PK;
            /// <summary>
            /// Set by R9990DAO to the line total of the closing block. It stays 0 if that DAO never
            /// set it.
            /// </summary>
            private int _QTD_LIN_9;

            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "9990"; } }
            /// <summary>
            /// R9990DAO never sets FK or PK, so both keep their default 0 on the stored record.
            /// </summary>
            public int FK { get { return _FK; } set { _FK = value; } }
            public int PK { get { return _PK; } set { _PK = value; } }
            [RAttribute(FieldType.Numeric, -1, false, -1)]
            public int QTD_LIN_9 { get { return _QTD_LIN_9; } set { _QTD_LIN_9 = value; } }
            /// <summary>
            /// The line is rebuilt from the current QTD_LIN_9 each time it is read. A count changed
            /// after building is therefore reflected in the next read.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The record code goes first, followed by the line count of the closing block.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("QTD_LIN_9");
                    return linha.ToString();
                }
            }
        }
        #endregion
        //================================================================
        // 9999
        //================================================================
        #region [R9999]
        public struct R9999
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _FK;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _PK;
            /// <summary>
            /// Set by R9999DAO to the sum of the block counters plus one.
            /// </summary>
            private int _QTD_LIN;

            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "9999"; } }
            /// <summary>
            /// R9999DAO sets neither FK nor PK, so both stay 0 on the stored record.
            /// </summary>
            public int FK { get { return _FK; } set { _FK = value; } }
            public int PK { get { return _PK; } set { _PK = value; } }
            [RAttribute(FieldType.Numeric, -1, false, -1)]
            public int QTD_LIN { get { return _QTD_LIN; } set { _QTD_LIN = value; } }
            /// <summary>
            /// The line is rebuilt from the current QTD_LIN each time it is read, so it reflects
            /// the value set by the latest R9999DAO run.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The record code goes first, followed by the line count of the whole file.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("QTD_LIN");
                    return linha.ToString();
                }
            }
        }
        #endregion
    }
}
