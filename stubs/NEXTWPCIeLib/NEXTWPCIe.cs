// Stand-in for the PCIe EtherCAT master card and its library NEXTWPCIeLib.dll, which can't be had here.
// It is written from its callers in this project only and holds only the members they call. It keeps a
// plain network of CARD_SLAVES slaves (environment variable, default 4) at positions 1..N and answers
// every command frame from what the program sent; records past N stay zero.
using System;
using System.Collections.Generic;

namespace NEXTWPCIe_dotNET
{
    // One 12-byte record of a frame: 0 the master, 1..64 the slave positions, 65 the SDO channel.
    public struct PCIeRecord
    {
        public ushort CMD;
        public ushort Parm;
        public uint Data1;
        public uint Data2;
    }

    public static class NEXTWPCIe
    {
        public static PCIeRecord[] cmdData = new PCIeRecord[66];
        public static PCIeRecord[] respData = new PCIeRecord[66];

        const uint KitVersion = 1;
        const uint FreeSlots = 0x20;   // no queue: every command is taken at once
        const int IO = 1, HSP = 2;

        static readonly object sync = new object();
        static bool open;
        static int slaves;
        static uint state, outputs;
        static int[] types = new int[65];
        static bool[] servoOn = new bool[65];
        static ushort[] statusword = new ushort[65];
        static int[] position = new int[65];
        static int[] velocity = new int[65];
        static uint[] slaveData2 = new uint[65];
        static uint[] inputs = new uint[65];
        static Dictionary<long, uint> objects = new Dictionary<long, uint>();

        public static int OpenECMPCIe()
        {
            lock (sync)
            {
                int n;
                if (!int.TryParse(Environment.GetEnvironmentVariable("CARD_SLAVES"), out n)) n = 4;
                slaves = Math.Max(0, Math.Min(64, n));
                if (slaves == 0) return 1;
                Array.Clear(types, 0, types.Length);
                Array.Clear(position, 0, position.Length);
                Array.Clear(slaveData2, 0, slaveData2.Length);
                Array.Clear(inputs, 0, inputs.Length);
                objects.Clear();
                Reset();
                ClearCmdData();
                Array.Clear(respData, 0, respData.Length);
                open = true;
                Fill();
                return 0;
            }
        }

        public static void CloseECMPCIe()
        {
            lock (sync) open = false;
        }

        public static void ClearCmdData()
        {
            Array.Clear(cmdData, 0, cmdData.Length);
        }

        public static int ECMPCIeWriteRead()
        {
            lock (sync)
            {
                if (!open) return 1;
                Master(cmdData[0]);
                for (int i = 1; i <= slaves; i++) Slave(i, cmdData[i]);
                Sdo(cmdData[65]);
                Fill();
                return 0;
            }
        }

        public static int ECMPCIeRead()
        {
            lock (sync)
            {
                if (!open) return 1;
                Fill();
                return 0;
            }
        }

        static void Reset()
        {
            state = 1;
            outputs = 0;
            for (int i = 1; i <= 64; i++)
            {
                servoOn[i] = false;
                velocity[i] = 0;
                statusword[i] = 0x0250;
            }
        }

        static void Master(PCIeRecord r)
        {
            respData[0].CMD = r.CMD;
            switch (r.CMD)
            {
                case 1: state = r.Data1; break;
                case 2:
                    // Word Parm (low byte; the high byte carries the checksum) holds positions
                    // 8*Parm+1..8*Parm+8, one hex digit each, lowest first.
                    for (int d = 0; d < 8; d++)
                    {
                        int pos = (r.Parm & 0xFF) * 8 + d + 1;
                        if (pos <= 64) types[pos] = (int)(r.Data1 >> (4 * d)) & 0xF;
                    }
                    respData[0].Data1 = (uint)slaves;
                    break;
                case 0x21: respData[0].Data1 = outputs; break;
                case 0x22: outputs = r.Data1; break;
                case 0xBB: Reset(); break;
                case 0xF0: respData[0].Data1 = KitVersion; break;
            }
        }

        static void Slave(int i, PCIeRecord r)
        {
            respData[i].CMD = r.CMD;
            if (types[i] == IO)
            {
                if (r.CMD == 0x14) inputs[i] = r.Data1;
                return;
            }
            switch (r.CMD)
            {
                case 0x11: servoOn[i] = true; statusword[i] = 0x0237; break;
                case 0x12: servoOn[i] = false; velocity[i] = 0; statusword[i] = 0x0250; break;
                case 0x15:
                case 0x16:
                    if (servoOn[i] && r.CMD == 0x15) position[i] = (int)r.Data1;
                    velocity[i] = r.CMD == 0x16 ? (int)r.Data1 : 0;
                    if (types[i] == HSP) slaveData2[i] = r.Data2;
                    statusword[i] &= 0xFBFF;
                    break;
                case 0x17:
                    velocity[i] = 0;
                    if (types[i] != HSP) slaveData2[i] = r.Data1 & 0xFFFF;
                    statusword[i] &= 0xFBFF;
                    break;
                case 0x18:
                    uint offset;
                    objects.TryGetValue(Key(i, 0x607C0000), out offset);
                    position[i] = (int)offset;
                    statusword[i] |= 0x400;
                    break;
                case 0x19: statusword[i] &= 0xFBFF; break;
            }
        }

        static void Sdo(PCIeRecord r)
        {
            int slave = r.Parm & 0xFF;
            if (r.CMD != 7 && r.CMD != 8 || slave < 1 || slave > slaves) return;
            if (r.CMD == 8) objects[Key(slave, r.Data1)] = r.Data2;
            else objects.TryGetValue(Key(slave, r.Data1), out r.Data2);
            respData[65] = r;
        }

        static long Key(int slave, uint index)
        {
            return ((long)slave << 32) | index;
        }

        // One cycle: velocities move the servos that are on, then the answers are filled.
        static void Fill()
        {
            respData[0].Parm = (ushort)(state & 0xFF);
            respData[0].Data2 = FreeSlots;
            for (int i = 1; i <= slaves; i++)
            {
                if (types[i] == IO)
                {
                    respData[i].Parm = 0;
                    respData[i].Data1 = inputs[i];
                    respData[i].Data2 = 0;
                    continue;
                }
                if (servoOn[i]) position[i] += velocity[i];
                respData[i].Parm = statusword[i];
                respData[i].Data1 = (uint)position[i];
                respData[i].Data2 = slaveData2[i];
            }
        }
    }
}
