/*
 * Builds the single C990 closing register of block C, whose line count sums every block C register
 * list. It reads the other lists' counts, so it must run after those lists are filled.
 */
using System;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        public class RC990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC990.Clear();

                    RC990 reg = new RC990();
                    reg.PK = 1;
                    // _RC990.Count is 0 here because of the Clear, and the final 1 counts this
                    // C990 line itself. With one C001, two C100 and every other list empty, the
                    // total is 1 + 2 + 1 = 4.
                    reg.QTD_LIN_C = _RC001.Count + _RC100.Count + _RC101.Count + _RC110.Count + _RC113.Count + _RC114.Count +
                        _RC115.Count + _RC116.Count + _RC120.Count + _RC140.Count + _RC141.Count + _RC160.Count + _RC170.Count + _RC190.Count +
                        _RC300.Count + _RC310.Count + _RC320.Count + _RC321.Count + _RC350.Count + _RC370.Count + _RC390.Count +
                        _RC400.Count + _RC405.Count + _RC420.Count + _RC425.Count + _RC460.Count + _RC470.Count + _RC490.Count +
                        _RC500.Count + _RC590.Count + _RC800.Count + _RC850.Count + _RC860.Count + _RC890.Count + _RC990.Count + 1;

                    _RC990.Add(reg);
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C990", ex);
                    throw ex;
                }
            }
        }
    }
}
