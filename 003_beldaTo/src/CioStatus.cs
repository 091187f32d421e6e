/*
 * Keeps local copies of controller input, output and memory I/O as arrays of 16-bit words, which
 * callers can read or write by bit, byte or word number. Update pulls fresh data through
 * AppMain.Controller.SpelIF and splits each 32-bit value it returns into two words, so AppMain
 * must be set before Update is called. Bit number n maps to word n/16 and bit n%16. Byte number n
 * maps to word n/2, with odd numbers taking the high byte.
 */
using System;

namespace beldaTo
{
	public class CIOStatus
	{
		/// <summary>
		/// Must be assigned before Update, which reaches the controller through it.
		/// </summary>
		public ecCore AppMain;
		
		private int[] m_inputWords;
		private int[] m_outputWords;
		private int[] m_memWords;
		
		public void set_InputBits(int index, int value)
		{
			int i = index / 16;
			m_inputWords[i] = value;
		}
		
		public int get_InputBits(int index)
		{
			int ret_val = 0;
			
			int i = index / 16;
			// Returns the bit masked in place, not shifted down: bit 19 is word 1 with mask 1<<3,
			// so a set bit yields 8.
			ret_val = m_inputWords[i] & (1 << (index % 16));
			
			return ret_val;
		}
		
		public void set_InputBytes(int index, int value)
		{
			int i = index / 2;
			if (index % 2 != 0)
			{
				// For odd byte 5, word 2 keeps its low byte (& 255) and gets the value shifted
				// into bits 8 to 15.
				int shift_value = (value << 8);
				m_inputWords[i] = (m_inputWords[i] & 255) + shift_value;
			}
			else
			{
				// Even bytes keep the word's high byte (& 65280) and add the value as the low
				// byte.
				m_inputWords[i] = (m_inputWords[i] & 65280) + value;
			}
		}
		
		public int get_InputBytes(int index)
		{
			int ret_val = 0;
			
			int i = index / 2;
			
			if (index % 2 != 0)
			{
				// Odd bytes return the word shifted right by 8 with no further mask.
				ret_val = m_inputWords[i] >> 8;
			}
			else
			{
				ret_val = m_inputWords[i] & 255;
			}
			
			return ret_val;
		}
		
		public void set_InputWords(int index, int value)
		{
			m_inputWords[index] = value;
		}
		
		public int get_InputWords(int index)
		{
			int ret_val = m_inputWords[index];
			return ret_val;
		}
		
		public void set_OutputBits(int index, int value)
		{
			int i = index / 16;
			m_outputWords[i] = value;
		}
		
		public int get_OutputBits(int index)
		{
			int ret_val = 0;
			
			int i = index / 16;
			ret_val = m_outputWords[i] & (1 << index % 16);
			
			return ret_val;
		}
		
		public void set_OutputBytes(int index, int value)
		{
			int i = index / 2;
			if (index % 2 != 0)
			{
				int shift_value = value << 8;
				m_outputWords[i] = (m_outputWords[i] & 255) + shift_value;
			}
			else
			{
				m_outputWords[i] = (m_outputWords[i] & 65280) + value;
			}
		}
		
		public int get_OutputBytes(int index)
		{
			int ret_val = 0;
			
			int i = index / 2;
			if (index % 2 != 0)
			{
				ret_val = m_outputWords[i] >> 8;
			}
			else
			{
				ret_val = m_outputWords[i] & 255;
			}
			
			return ret_val;
		}
		
		public void set_OutputWords(int index, int value)
		{
			m_outputWords[index] = value;
		}
		
		public int get_OutputWords(int index)
		{
			int ret_val = m_outputWords[index];
			return ret_val;
		}
		
		public void set_MemBits(int index, int value)
		{
			int i = index / 16;
			m_memWords[i] = value;
		}
		
		public int get_MemBits(int index)
		{
			int ret_val = 0;
			
			int i = index / 16;
			// Unlike the input and output bit getters, this reduces the result to 0 or 1.
			if ((m_memWords[i] & (1 << (index % 16))) != 0)
			{
				ret_val = 1;
			}
			else
			{
				ret_val = 0;
			}
			
			return ret_val;
		}
		
		public void set_MemBytes(int index, int value)
		{
			int i = index / 2;
			if (index % 2 != 0)
			{
				int shift_value = (value << 8);
				m_memWords[i] = (m_memWords[i] & 255) + shift_value;
			}
			else
			{
				m_memWords[i] = (m_memWords[i] & 65280) + value;
			}
		}
		
		public int get_MemBytes(int index)
		{
			int ret_val = 0;
			
			int i = index / 2;
			if (index % 2 == 0)
			{
				ret_val = m_memWords[i] & 255;
			}
			else
			{
				// Masks the high byte before shifting it down, giving 0 to 255.
				ret_val = (m_memWords[i] & 65280) >> 8;
			}
			return ret_val;
		}
		
		/// <summary>
		/// Exposes the memory words directly by word number under the indexer name MemWords.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("MemWords")]
		public int this[int index]
		{
			set
			{
				m_memWords[index] = value;
			}
			get
			{
				int ret_val = m_memWords[index];
				return ret_val;
			}
		}
		
		public CIOStatus()
		{
			// Holds 48 input words, 48 output words and 16 memory words, all zero until the first
			// successful Update.
			m_inputWords = new int[48];
			m_outputWords = new int[48];
			m_memWords = new int[16];
			
			System.Array.Clear(m_inputWords, 0, m_inputWords.GetLength(0));
			System.Array.Clear(m_outputWords, 0, m_outputWords.GetLength(0));
            System.Array.Clear(m_memWords, 0, m_memWords.GetLength(0));
		}
		
		public void Update()
		{
            int index = 0;
            int i;
            uint[] ioBuf,pioBuf;
            int ret;
            object BitBuf, VarWordBuf;
			
			BitBuf = null;
			VarWordBuf = null;
            ioBuf = null;
            pioBuf = null;
            
			// Both out buffers are cast to UInt32 arrays below; the copies run only when ret is 0,
			// otherwise the previous words stay.
			ret = AppMain.Controller.SpelIF.SpelGetAllIo(out BitBuf, out VarWordBuf);
			if (ret == 0)
			{
                ioBuf = ((UInt32[])BitBuf);
                pioBuf = ((UInt32[])VarWordBuf);
                index = 0;
                i = 0;
                while (i < ioBuf.GetLength(0))
                {
                    // Each 32-bit value becomes two words, low half first: element 1 fills words 2
                    // and 3.
                    m_inputWords[index] = (int)(ioBuf[i] & 0xffff);
                    index++;
                    m_inputWords[index] = (int)(ioBuf[i] >> 16);
                    index++;
                    i++;
                }

                index = 0;
                i = 0;
                while (i < pioBuf.GetLength(0))
                {
                    m_outputWords[index] = (int)(pioBuf[i] & 0xffff);
                    index++;
                    m_outputWords[index] = (int)(pioBuf[i] >> 16);
                    index++;
                    i++;
                }
			}

			ret = AppMain.Controller.SpelIF.SpelGetAllMemio(out BitBuf);
			if (ret == 0)
			{
				ioBuf = ((UInt32[])BitBuf);

                index = 0;
				i = 0;
				// Reads exactly eight 32-bit values, which fill the sixteen memory words.
				while (i < 8)
				{
					m_memWords[index] = (int)(ioBuf[i] & 0xffff);
					index++;
					m_memWords[index] = (int)(ioBuf[i] >> 16);
					index++;
					i++;
				}
			}

		}
		
	}
}
