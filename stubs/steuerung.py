#!/usr/bin/env python3
# Stand-in for the spreader controller (master and slave unit behind its serial bootloader), so that
# src/BootLoaderPort.cs can run against a pseudo-terminal when no real controller is at hand.
#
# Usage:  python3 stubs/steuerung.py LINK SPEICHERDATEI [MASTERVERSION SLAVEVERSION]
#
# LINK becomes a symlink to the pseudo-terminal, e.g. /dev/ttyUSB0 (where Mono's
# SerialPort.GetPortNames() looks) or any path a test likes. It appears only once the stand-in
# answers, and is removed again at exit. Run the program with the helper library stubs/ptyioctl.so
# preloaded, because Mono's SerialPort.Open() sets modem lines that a pseudo-terminal refuses.
#
# SPEICHERDATEI holds all memories between runs as one binary file (byte offsets):
#
#       0  master flash   32768 bytes
#   32768  master EEPROM   4096 bytes  (byte 0 = version of the master's firmware)
#   36864  slave flash    32768 bytes
#   69632  slave EEPROM    4096 bytes  (byte 0 = version of the slave's firmware)
#   73728  slave FRAM      2048 bytes
#   75776  total size
#
# A missing file starts with erased flash (0xFF), EEPROM and FRAM 0x00 and the versions from the
# command line (default 7 and 7), and is created at once. The file is read once at start and
# written at each start command (the end of a session) and at exit (SIGTERM, SIGINT, SIGHUP), so
# change it only while the stand-in is not running.
#
# Like the real firmware, which puts its own version into EEPROM byte 0 when it starts, each start
# command (slave 0x10, master 0x00) writes the unit's firmware version there. That version belongs to
# the firmware image at the start of the unit's flash, looked up in the Central.xml beside
# SPEICHERDATEI (the build's bin/Central.xml for bin/steuerung.bin); a flash that matches none of its
# images, or no Central.xml there, keeps the version the unit had (at start: EEPROM byte 0).

import base64
import os
import select
import signal
import sys
import termios
import tty
import xml.etree.ElementTree as ET

# Flash page size. PageFill sends its count as a single byte, so a page must stay below 256.
PAGE = 128

MASTER_FLASH, MASTER_EEPROM, SLAVE_FLASH, SLAVE_EEPROM, SLAVE_FRAM = range(5)
GROESSEN = (32768, 4096, 32768, 4096, 2048)
OFFSETS = tuple(sum(GROESSEN[:i]) for i in range(len(GROESSEN)))
DATEIGROESSE = sum(GROESSEN)

# Command byte -> (action, memory). Set base, fill and write take operand bytes after the command.
BEFEHLE = {
    0x01: ('basis4', MASTER_FLASH),
    0x02: ('loeschen', MASTER_FLASH),
    0x03: ('fuellen', MASTER_FLASH),
    0x04: ('seite', MASTER_FLASH),
    0x05: ('lesen', MASTER_FLASH),
    0x06: ('basis2', MASTER_EEPROM),
    0x07: ('schreiben', MASTER_EEPROM),
    0x08: ('lesen', MASTER_EEPROM),
    0x11: ('basis4', SLAVE_FLASH),
    0x12: ('loeschen', SLAVE_FLASH),
    0x13: ('fuellen', SLAVE_FLASH),
    0x14: ('seite', SLAVE_FLASH),
    0x15: ('lesen', SLAVE_FLASH),
    0x16: ('basis2', SLAVE_EEPROM),
    0x17: ('schreiben', SLAVE_EEPROM),
    0x18: ('lesen', SLAVE_EEPROM),
    0x19: ('basis2', SLAVE_FRAM),
    0x1A: ('schreiben', SLAVE_FRAM),
    0x1B: ('lesen', SLAVE_FRAM),
    0x10: ('start', SLAVE_FLASH),
    0x00: ('start', MASTER_FLASH),
}
# The EEPROM whose byte 0 holds the version of the firmware in a flash.
EEPROM = {MASTER_FLASH: MASTER_EEPROM, SLAVE_FLASH: SLAVE_EEPROM}
# Where Central.xml keeps a version's image of each flash.
ABBILDER = {MASTER_FLASH: 'Daten/MasterFlash/Daten', SLAVE_FLASH: 'Daten/SlaveFlash/Daten'}
OPERANDEN = {'basis4': 4, 'basis2': 2, 'schreiben': 1, 'fuellen': 1}


class Steuerung:
    def __init__(self, datei, versionen):
        self.datei = datei
        self.speicher = [bytearray(g) for g in GROESSEN]
        if os.path.exists(datei):
            with open(datei, 'rb') as f:
                inhalt = f.read()
            if len(inhalt) != DATEIGROESSE:
                raise SystemExit('%s: %d bytes, expected %d' % (datei, len(inhalt), DATEIGROESSE))
            for i, g in enumerate(GROESSEN):
                self.speicher[i][:] = inhalt[OFFSETS[i]:OFFSETS[i] + g]
        else:
            for i in (MASTER_FLASH, SLAVE_FLASH):
                self.speicher[i][:] = b'\xff' * GROESSEN[i]
            self.speicher[MASTER_EEPROM][0] = versionen[0]
            self.speicher[SLAVE_EEPROM][0] = versionen[1]
            self.sichern()
        # The version of each unit's running firmware.
        self.versionen = {f: self.speicher[e][0] for f, e in EEPROM.items()}
        # One address per memory; each flash has its own page buffer.
        self.adresse = [0] * len(GROESSEN)
        self.puffer = {MASTER_FLASH: bytearray(), SLAVE_FLASH: bytearray()}
        self.abbrechen()

    def sichern(self):
        # Written through a temporary file, so a test never reads a half-written file.
        temp = self.datei + '.tmp'
        with open(temp, 'wb') as f:
            for s in self.speicher:
                f.write(s)
        os.replace(temp, self.datei)

    def firmware(self, flash):
        """The version of the firmware image at the start of the flash, as the Central.xml beside the
        memory file lists it; else the version the unit had."""
        central = os.path.join(os.path.dirname(os.path.abspath(self.datei)), 'Central.xml')
        if os.path.exists(central):
            for version in ET.parse(central).getroot().findall('versions/Version'):
                abbild = base64.b64decode(version.findtext(ABBILDER[flash]) or '')
                if abbild and self.speicher[flash][:len(abbild)] == abbild:
                    return int(version.get('Nummer')) & 0xFF
        return self.versionen[flash]

    def abbrechen(self):
        """Drops a frame that still waits for operand bytes."""
        self.aktion = None
        self.ziel = None
        self.offen = 0
        self.operanden = bytearray()

    def empfange(self, b):
        """Takes one received byte and returns the answer: the echo, after a read command also
        the data byte."""
        antwort = bytearray([b])
        if self.aktion is not None:
            self.operand(b)
            return antwort
        aktion, ziel = BEFEHLE.get(b, (None, None))
        if aktion in OPERANDEN:
            self.aktion = aktion
            self.ziel = ziel
            self.offen = OPERANDEN[aktion]
            if aktion == 'fuellen':
                # PageFill always sends a whole page, so each fill starts the buffer afresh.
                self.puffer[ziel] = bytearray()
        elif aktion == 'lesen':
            antwort.append(self.speicher[ziel][self.adresse[ziel]])
            self.weiter(ziel)
        elif aktion == 'loeschen':
            a = self.adresse[ziel]
            ende = min(a + PAGE, GROESSEN[ziel])
            self.speicher[ziel][a:ende] = b'\xff' * (ende - a)
        elif aktion == 'seite':
            a = self.adresse[ziel]
            daten = self.puffer[ziel][:GROESSEN[ziel] - a]
            self.speicher[ziel][a:a + len(daten)] = daten
            self.puffer[ziel] = bytearray()
        elif aktion == 'start':
            self.versionen[ziel] = self.firmware(ziel)
            self.speicher[EEPROM[ziel]][0] = self.versionen[ziel]
            self.sichern()
        # Handshake bytes 0xFF/0xE0 and unknown bytes are only echoed.
        return antwort

    def operand(self, b):
        self.operanden.append(b)
        if self.aktion == 'fuellen':
            if len(self.operanden) == 1:
                # The count byte: that many data bytes follow (none for 0).
                self.offen = b
            else:
                self.offen -= 1
                if len(self.puffer[self.ziel]) < PAGE:
                    self.puffer[self.ziel].append(b)
        else:
            self.offen -= 1
            if self.offen == 0:
                if self.aktion == 'schreiben':
                    self.speicher[self.ziel][self.adresse[self.ziel]] = b
                    self.weiter(self.ziel)
                else:
                    # Address bytes come low byte first.
                    a = int.from_bytes(self.operanden, 'little')
                    self.adresse[self.ziel] = a % GROESSEN[self.ziel]
        if self.offen == 0:
            self.abbrechen()

    def weiter(self, ziel):
        self.adresse[ziel] = (self.adresse[ziel] + 1) % GROESSEN[ziel]


def beenden(signum, frame):
    raise SystemExit(0)


def main():
    if len(sys.argv) not in (3, 5):
        raise SystemExit('usage: steuerung.py LINK SPEICHERDATEI [MASTERVERSION SLAVEVERSION]')
    link = sys.argv[1]
    versionen = (7, 7)
    if len(sys.argv) == 5:
        versionen = (int(sys.argv[3], 0) & 0xFF, int(sys.argv[4], 0) & 0xFF)

    # A stale link from an earlier run goes first, so nobody waiting for the link finds the old one.
    if os.path.islink(link):
        os.unlink(link)
    elif os.path.exists(link):
        raise SystemExit('%s exists and is not a symlink' % link)

    steuerung = Steuerung(sys.argv[2], versionen)
    master, slave = os.openpty()
    # The slave stays open here, so the master never sees EIO while the program has the port
    # closed between sessions.
    tty.setraw(slave)
    name = os.ttyname(slave)
    for s in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(s, beenden)

    os.symlink(name, link)
    print('%s -> %s' % (link, name), flush=True)
    try:
        while True:
            bereit, _, _ = select.select([master], [], [], 1.0)
            if not bereit:
                # A frame left unfinished for a second belongs to a run that was aborted; the next
                # session must start with a command byte again. Answers nobody read are dropped
                # like a real port drops them at close (the slave stays open here, so closing the
                # port does not), otherwise an odd number of them would shift every later echo.
                steuerung.abbrechen()
                termios.tcflush(slave, termios.TCIFLUSH)
                continue
            antwort = bytearray()
            for b in os.read(master, 4096):
                antwort += steuerung.empfange(b)
            while antwort:
                antwort = antwort[os.write(master, antwort):]
    finally:
        steuerung.sichern()
        if os.path.islink(link) and os.readlink(link) == name:
            os.unlink(link)


if __name__ == '__main__':
    main()
