/*
 * Talks to a device over a serial port using a one-byte command protocol in which every byte sent
 * must come back as an echo, and builds flash, EEPROM and FRAM access for a master and a slave on
 * top of it. Connect or DoConnect opens the port at 115200 baud, 8 data bits, no parity, one stop
 * bit, and repeats a two-byte handshake until both bytes are echoed; Disconnect sends the two
 * start commands and closes the port. Each public memory method passes its command code to one of
 * four private helpers (SetBase, PageFill, WriteByte, ReadByte), and each helper sends its bytes
 * through SndRcvChkByte. The class derives from SerialPort, so the port's own state (IsOpen,
 * PortName, timeouts) is what carries over between calls, and the memory methods need the port
 * opened by DoConnect first.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Linq;

namespace WelteLin
{
    public class BootLoaderPort : SerialPort
    {
        /// <summary>
        /// Master command codes run from 0x01 to 0x08; each slave code from 0x11 to 0x18 is the
        /// master code for the same operation plus 0x10, and only the slave has the FRAM codes 0x19
        /// to 0x1B.
        /// </summary>
        private const byte MASTER_FLASH_SET_BASE = 0x01;
        private const byte MASTER_FLASH_PAGE_ERASE = 0x02;
        private const byte MASTER_FLASH_PAGE_FILL = 0x03;
        private const byte MASTER_FLASH_PAGE_WRITE = 0x04;
        private const byte MASTER_FLASH_READ_BYTE = 0x05;
        private const byte MASTER_EEPROM_SET_BASE = 0x06;
        private const byte MASTER_EEPROM_WRITE_BYTE = 0x07;
        private const byte MASTER_EEPROM_READ_BYTE = 0x08;
        private const byte SLAVE_FLASH_SET_BASE = 0x11;
        private const byte SLAVE_FLASH_PAGE_ERASE = 0x12;
        private const byte SLAVE_FLASH_PAGE_FILL = 0x13;
        private const byte SLAVE_FLASH_PAGE_WRITE = 0x14;
        private const byte SLAVE_FLASH_READ_BYTE = 0x15;
        private const byte SLAVE_EEPROM_SET_BASE = 0x16;
        private const byte SLAVE_EEPROM_WRITE_BYTE = 0x17;
        private const byte SLAVE_EEPROM_READ_BYTE = 0x18;
        private const byte SLAVE_FRAM_SET_BASE = 0x19;
        private const byte SLAVE_FRAM_WRITE_BYTE = 0x1A;
        private const byte SLAVE_FRAM_READ_BYTE = 0x1B;
        /// <summary>
        /// The two handshake bytes that DoConnect sends to enter the bootloader.
        /// </summary>
        private const byte CMD_ENTER_BLD_LOW = 0xFF;
        private const byte CMD_ENTER_BLD_HIGH = 0xE0;
        /// <summary>
        /// Sent only by Disconnect, slave first; SLAVE_START is MASTER_START plus 0x10, the same
        /// offset the other slave codes use.
        /// </summary>
        private const byte SLAVE_START = 0x10;
        private const byte MASTER_START = 0x00;

        /// <summary>
        /// start is a uint, so this call resolves to the four-byte SetBase overload.
        /// </summary>
        public void MasterFlashSetBase(uint start)
        {
            SetBase(MASTER_FLASH_SET_BASE, start);
        }

        /// <summary>
        /// Sends only the one command byte; a missing or wrong echo throws ApplicationException
        /// straight from SndRcvChkByte.
        /// </summary>
        public void MasterFlashPageErase()
        {
            SndRcvChkByte(MASTER_FLASH_PAGE_ERASE);
        }

        public void MasterFlashPageFill(byte[] page)
        {
            PageFill(MASTER_FLASH_PAGE_FILL, page);
        }

        public void MasterFlashPageWrite()
        {
            SndRcvChkByte(MASTER_FLASH_PAGE_WRITE);
        }

        /// <summary>
        /// Returns the byte the device sends after echoing the read command; that data byte is not
        /// echoed back.
        /// </summary>
        public byte MasterFlashReadByte()
        {
            return ReadByte(MASTER_FLASH_READ_BYTE);
        }

        /// <summary>
        /// start is a ushort, so this resolves to the two-byte SetBase overload, while the flash
        /// variants pass a uint and send four address bytes.
        /// </summary>
        public void MasterEepromSetBase(ushort start)
        {
            SetBase(MASTER_EEPROM_SET_BASE, start);
        }

        public void MasterEepromWriteByte(byte write)
        {
            WriteByte(MASTER_EEPROM_WRITE_BYTE, write);
        }

        public byte MasterEepromReadByte()
        {
            return ReadByte(MASTER_EEPROM_READ_BYTE);
        }

        public void SlaveFlashSetBase(uint start)
        {
            SetBase(SLAVE_FLASH_SET_BASE, start);
        }

        public void SlaveFlashPageErase()
        {
            SndRcvChkByte(SLAVE_FLASH_PAGE_ERASE);
        }

        public void SlaveFlashPageFill(byte[] page)
        {
            PageFill(SLAVE_FLASH_PAGE_FILL, page);
        }

        public void SlaveFlashPageWrite()
        {
            SndRcvChkByte(SLAVE_FLASH_PAGE_WRITE);
        }

        public byte SlaveFlashReadByte()
        {
            return ReadByte(SLAVE_FLASH_READ_BYTE);
        }

        public void SlaveEepromSetBase(ushort start)
        {
            SetBase(SLAVE_EEPROM_SET_BASE, start);
        }

        public void SlaveEepromWriteByte(byte write)
        {
            WriteByte(SLAVE_EEPROM_WRITE_BYTE, write);
        }

        public byte SlaveEepromReadByte()
        {
            return ReadByte(SLAVE_EEPROM_READ_BYTE);
        }

        public void SlaveFramSetBase(ushort start)
        {
            SetBase(SLAVE_FRAM_SET_BASE, start);
        }

        public void SlaveFramWriteByte(byte write)
        {
            WriteByte(SLAVE_FRAM_WRITE_BYTE, write);
        }

        public byte SlaveFramReadByte()
        {
            return ReadByte(SLAVE_FRAM_READ_BYTE);
        }

        /// <summary>
        /// The literal "COM AUTO" switches to trying every port name the system reports, in the
        /// order returned; any other string is used directly as the port name. Example: with COM3
        /// silent and COM4 answering, COM3 throws ApplicationException in DoConnect, is skipped,
        /// and Connect returns with COM4 open.
        /// </summary>
        public void Connect(string com)
        {
            if (com == "COM AUTO")
            {
                string[] coms = SerialPort.GetPortNames();
                foreach (string s in coms)
                {
                    try
                    {
                        // An ApplicationException only means there was no answer on this port, and
                        // a port that cannot be opened (held by another program, or gone) is
                        // passed over as well, so the loop moves on to the next one; any other
                        // error ends the whole search.
                        DoConnect(s);
                    }
                    catch(ApplicationException)
                    {
                        continue;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        continue;
                    }
                    catch (System.IO.IOException)
                    {
                        continue;
                    }
                    catch (Exception e)
                    {
                        throw new ApplicationException("Connect() -> " + e.Message);
                    }
                    // Reached only when DoConnect returned normally, so the port stays open on
                    // that name.
                    return;
                }
                // Also thrown when GetPortNames returns no names at all.
                throw new ApplicationException("Ferbindung fehlgeschlagen");
            }
            else
            {
                try
                {
                    DoConnect(com);
                }
                catch (Exception e)
                {
                    // For a named port every failure, including one from opening it, comes out as
                    // a single ApplicationException with the inner message prefixed.
                    throw new ApplicationException("Connect() -> " + e.Message);
                }
            }
        }

        public void DoConnect(string com)
        {
            // PortName cannot be changed while a SerialPort is open, so an open port is closed
            // before the settings below are applied.
            if (IsOpen)
            {
                Close();
            }

            PortName = com;
            BaudRate = 115200;
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
            Handshake = Handshake.None;
            // 25 ms bounds how long each echo check waits for its answer; -1 is
            // SerialPort.InfiniteTimeout, so writes never time out.
            ReadTimeout = 25;
            WriteTimeout = -1;

            Open();
            // t takes 24 values, 20 to 250 ms in steps of 10, so the handshake is tried up to 24
            // times with a longer pause after each try; both handshake bytes are sent on every try
            // even when the first gets no echo.
            for (int t = 20; t <= 250; t += 10)
            {
                bool rcvLow = true;
                bool rcvHigh = true;
                try
                {
                    SndRcvChkByte(CMD_ENTER_BLD_LOW);
                }
                catch (ApplicationException)
                {
                    rcvLow = false;
                }
                try
                {
                    SndRcvChkByte(CMD_ENTER_BLD_HIGH);
                }
                catch (ApplicationException)
                {
                    rcvHigh = false;
                }

                // The pause of t ms follows every try; on success a further t*10 ms follows before
                // returning, so a success on the third try (t = 40) waits 40 ms and then 400 ms.
                Thread.Sleep(t);
                if (rcvLow)
                {
                    if (rcvHigh)
                    {
                        Thread.Sleep(t * 10);
                        return;
                    }
                }


            }
            // After all 24 tries fail the port is closed again, so a failed DoConnect leaves no
            // open port behind.
            Close();
            throw new ApplicationException(string.Format("Keine Verbindung auf Schnittstelle {0}", com));
        }

        public void Disconnect()
        {
            // On a closed port nothing is sent, so a second Disconnect returns without effect.
            if (IsOpen)
            {
                Thread.Sleep(250);
                try
                {
                    // The slave is started before the master, and any echo errors are ignored
                    // because the port is being closed anyway; the master is started even when
                    // the slave gave no echo.
                    SndRcvChkByte(SLAVE_START);
                }
                catch (ApplicationException)
                {
                }
                try
                {
                    SndRcvChkByte(MASTER_START);
                }
                catch (ApplicationException)
                {
                }

                Close();
            }
        }

        /// <summary>
        /// Writes one byte and expects the device to send the same byte back. rcv starts as the
        /// bitwise complement of snd, so a read timeout leaves a value that can never equal snd:
        /// for snd 0x01, rcv stays 0xFE and the check throws.
        /// </summary>
        private void SndRcvChkByte(byte snd)
        {
            byte[] sndb = { snd };

            byte rcv = (byte)~snd;
            try
            {
                Write(sndb, 0, 1);
            }
            catch(TimeoutException)
            {
            }
            try
            {
                // This is the parameterless SerialPort.ReadByte, not the private ReadByte(byte)
                // below; a timeout after ReadTimeout ms is swallowed here and then caught by the
                // comparison.
                rcv = (byte)ReadByte();
            }
            catch(TimeoutException)
            {
            }
            if (snd != rcv)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
        }

        /// <summary>
        /// Sends cmd, then the four bytes from BitConverter.GetBytes in index order, least
        /// significant first on a little-endian host: start 0x00012340 goes out as 40 23 01 00. A
        /// failed echo only clears ok, so the remaining bytes are still sent and one
        /// ApplicationException is thrown at the end.
        /// </summary>
        private void SetBase(byte cmd, uint start)
        {
            bool ok = true;
            try
            {
                SndRcvChkByte(cmd);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
                SndRcvChkByte(BitConverter.GetBytes(start)[0]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
				SndRcvChkByte(BitConverter.GetBytes(start)[1]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
				SndRcvChkByte(BitConverter.GetBytes(start)[2]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
				SndRcvChkByte(BitConverter.GetBytes(start)[3]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            if (!ok)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
        }

        /// <summary>
        /// Sends cmd, then the page length as one byte, then each page byte, all echo-checked. The
        /// length is cast to byte, so count equals the number of data bytes only for pages of 0 to
        /// 255 bytes; a 128-byte page sends 0x80 followed by 128 data bytes.
        /// </summary>
        private void PageFill(byte cmd, byte[] page)
        {
            int bytes = page.Count();
            byte count = (byte)bytes;

            bool ok = true;
            try
            {
                SndRcvChkByte(cmd);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
                SndRcvChkByte(count);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            // Every data byte is sent even after an earlier echo failed, so the full count
            // announced above still goes out.
            for (int b = 0; b < bytes; b++)
            {
                try
                {
                    SndRcvChkByte(page[b]);
                }
                catch (ApplicationException)
                {
                    ok = false;
                }
            }
            if (!ok)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
        }

        /// <summary>
        /// Two-byte counterpart for ushort addresses: start 0x0102 goes out as 02 01 on a
        /// little-endian host.
        /// </summary>
        private void SetBase(byte cmd, ushort start)
        {
            bool ok = true;
            try
            {
                SndRcvChkByte(cmd);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
				SndRcvChkByte(BitConverter.GetBytes(start)[0]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
				SndRcvChkByte(BitConverter.GetBytes(start)[1]);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            if (!ok)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
        }

        /// <summary>
        /// Sends the command and the data byte, both echo-checked; a failed echo on the command
        /// does not stop the data byte from being sent.
        /// </summary>
        private void WriteByte(byte cmd, byte write)
        {
            bool ok = true;
            try
            {
                SndRcvChkByte(cmd);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
                SndRcvChkByte(write);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            if (!ok)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
        }

        /// <summary>
        /// Unlike the other helpers, the answer byte after the command is read and returned without
        /// an echo check; on failure ApplicationException is thrown instead of returning the
        /// initial 0.
        /// </summary>
        private byte ReadByte(byte cmd)
        {
            bool ok = true;
            byte read = 0;
            try
            {
                SndRcvChkByte(cmd);
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            try
            {
                // The base SerialPort.ReadByte; the data byte must arrive within ReadTimeout (25
                // ms as set by DoConnect), or the TimeoutException below marks the read as failed.
                read = (byte)ReadByte();
            }
            catch(TimeoutException)
            {
                ok = false;
            }
            catch (ApplicationException)
            {
                ok = false;
            }
            if (!ok)
            {
                throw new ApplicationException("Verbindung unterbrochen");
            }
            return read;
        }
    }
}
