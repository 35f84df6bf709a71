/*
 * Converts between the modules' in-memory fields and the keyed byte entries of the device link, in
 * both directions. Params builds, for one module, a list of closures that read or write its fields
 * as bytes, and EQSets lists its EQ band arrays. Entries flattens both into key/value pairs, and
 * SetEntries routes each incoming key back to a closure or, failing that, to a band by splitting
 * the key. Module looks up the live instance in the shared lmModules singleton, which SetEntries,
 * SetDeviceId and SetDeviceMode change in place. DefaultEntries instead builds a throwaway module,
 * so it never touches that singleton.
 */
using System;
using System.Collections.Generic;
using System.Text;
using lmCore;

namespace lmComm
{
    /// <summary>
    /// The modules' data as the device link carries it. A module travels as entries: each
    /// parameter under its ModuleCtrlIndex, each EQ band under BandParam (set, band). Scalars are
    /// 4 bytes (little endian), bands 5 x 2 bytes (type, freq, gain, Q, S), passwords their bytes,
    /// the mode names one UTF-8 text with the nine names separated by '\n'.
    /// Loading stores into the underscore fields, so nothing read is sent back.
    /// </summary>
    public static class lmCommData
    {
        /// <summary>
        /// The system module is kept apart from ModuleIndexes, so walking that list never reads or
        /// writes it.
        /// </summary>
        public static readonly byte SystemModuleIndex = (byte)lmModuleIndex.System;

        /// <summary>The modules a device mode holds, in the order they are read and written.</summary>
        public static readonly byte[] ModuleIndexes =
        {
            (byte)lmModuleIndex.Music, (byte)lmModuleIndex.MusicDEQ, (byte)lmModuleIndex.MIC,
            (byte)lmModuleIndex.Echo, (byte)lmModuleIndex.Reverb, (byte)lmModuleIndex.MainOutput,
            (byte)lmModuleIndex.SurOutput, (byte)lmModuleIndex.AUX1, (byte)lmModuleIndex.AUX2,
        };

        /// <summary>The parameter index of band (0-based) of EQ set (0-based).</summary>
        public static ushort BandParam(int set, int band)
        {
            // Set s owns the key block starting at 0x100 * (s + 1). For example, set 0 band 3
            // gives 0x103 and set 1 band 0 gives 0x200. Keys stay distinct only while band is
            // below 256, since band 256 of set 0 would equal band 0 of set 1.
            return (ushort)(0x100 * (set + 1) + band);
        }

        /// <summary>
        /// One scalar or byte parameter: its key, plus closures bound to one module instance that
        /// read and write the live field as wire bytes.
        /// </summary>
        private class Param
        {
            public ModuleCtrlIndex ctrl;
            public Func<byte[]> get;
            public Action<byte[]> set;
        }

        /// <summary>
        /// Always four bytes, in the byte order BitConverter uses on the running machine.
        /// </summary>
        private static byte[] Int(int value)
        {
            return BitConverter.GetBytes(value);
        }

        private static int Int(byte[] data)
        {
            // Data shorter than four bytes reads as 0, so a truncated entry sets the field to 0,
            // false or the enum's zero value rather than throwing. Bytes past the fourth are
            // ignored.
            return data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
        }

        /// <summary>
        /// Each `as` test is separate, so a module that matches several of these types gets every
        /// matching group. The order of the add calls here is the order GetEntries emits the
        /// entries in. The list is rebuilt on each call.
        /// </summary>
        private static List<Param> Params(lmModuleBase module)
        {
            List<Param> p = new List<Param>();
            // Wraps an int getter and setter into byte form. For example, a true _isPass gets 1,
            // which becomes the bytes 01 00 00 00, and any nonzero int read back sets it true.
            Action<ModuleCtrlIndex, Func<int>, Action<int>> add = (ctrl, get, set) =>
                p.Add(new Param { ctrl = ctrl, get = () => Int(get()), set = d => set(Int(d)) });

            lmMusicModule music = module as lmMusicModule;
            if (music != null)
            {
                add(ModuleCtrlIndex.CtrlMusicHPF, () => music._hpfFreq, v => music._hpfFreq = v);
                add(ModuleCtrlIndex.CtrlMusicWorkMode, () => (int)music._workMode, v => music._workMode = (lmWorkMode)v);
                add(ModuleCtrlIndex.CtrlMusicWorkSelect, () => (int)music._workSelect, v => music._workSelect = (lmWorkSelect)v);
                add(ModuleCtrlIndex.CtrlMusicPass, () => music._isPass ? 1 : 0, v => music._isPass = v != 0);
            }
            lmMusicDEQModule deq = module as lmMusicDEQModule;
            if (deq != null)
            {
                add(ModuleCtrlIndex.CtrlDEQPass, () => deq._isPass ? 1 : 0, v => deq._isPass = v != 0);
                add(ModuleCtrlIndex.CtrlDEQControlMode, () => (int)deq._controlMode, v => deq._controlMode = (lmDEQControlMode)v);
                add(ModuleCtrlIndex.CtrlDEQLinkage, () => (int)deq._eqControlMode, v => deq._eqControlMode = (lmEQControlMode)v);
                // Setters that cast to short keep only the low 16 bits of the received int. For
                // example, 70000 arrives as 4464 and 40000 as -25536.
                add(ModuleCtrlIndex.CtrlDEQDR, () => deq._dr, v => deq._dr = (short)v);
                add(ModuleCtrlIndex.CtrlDEQRT, () => deq._rt, v => deq._rt = (short)v);
            }
            lmMICModule mic = module as lmMICModule;
            if (mic != null)
            {
                add(ModuleCtrlIndex.CtrlMICAL, () => mic._al, v => mic._al = v);
                add(ModuleCtrlIndex.CtrlMICAT, () => mic._at, v => mic._at = v);
                add(ModuleCtrlIndex.CtrlMICRT, () => mic._rt, v => mic._rt = v);
                add(ModuleCtrlIndex.CtrlMICRatio, () => mic._ratio, v => mic._ratio = v);
                add(ModuleCtrlIndex.CtrlMICPass, () => mic._isPass ? 1 : 0, v => mic._isPass = v != 0);
                add(ModuleCtrlIndex.CtrlMICGroup, () => mic._currGroup, v => mic._currGroup = v);
                add(ModuleCtrlIndex.CtrlMICFbe, () => mic._fbe, v => mic._fbe = v);
                add(ModuleCtrlIndex.CtrlMICHPF, () => mic._hpf, v => mic._hpf = v);
            }
            lmEchoEffect echo = module as lmEchoEffect;
            if (echo != null)
            {
                add(ModuleCtrlIndex.CtrlEchoPass, () => echo._isPass ? 1 : 0, v => echo._isPass = v != 0);
                add(ModuleCtrlIndex.CtrlEchoLevel, () => echo._echoLevel, v => echo._echoLevel = (short)v);
                add(ModuleCtrlIndex.CtrlEchoLevelPhase, () => echo._echoLevelPhase ? 1 : 0, v => echo._echoLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlEchoDirectLevel, () => echo._directLevel, v => echo._directLevel = (short)v);
                add(ModuleCtrlIndex.CtrlEchoDirectLevelPhase, () => echo._directLevelPhase ? 1 : 0, v => echo._directLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlEchoHPF, () => echo._echoHPF, v => echo._echoHPF = v);
                add(ModuleCtrlIndex.CtrlEchoLPF, () => echo._echoLPF, v => echo._echoLPF = (short)v);
                add(ModuleCtrlIndex.CtrlEchoPreDelay, () => echo._echoPreDelay, v => echo._echoPreDelay = (short)v);
                add(ModuleCtrlIndex.CtrlEchoDelayTime, () => echo._echoDelayTime, v => echo._echoDelayTime = (short)v);
                add(ModuleCtrlIndex.CtrlEchoRepeat, () => echo._echoRepeat, v => echo._echoRepeat = (short)v);
                add(ModuleCtrlIndex.CtrlEchoRChPreDelay, () => echo._echoRChPreDelay, v => echo._echoRChPreDelay = (short)v);
                add(ModuleCtrlIndex.CtrlEchoRChDelayTime, () => echo._echoRChDelayTime, v => echo._echoRChDelayTime = (short)v);
            }
            lmReverbEffect reverb = module as lmReverbEffect;
            if (reverb != null)
            {
                add(ModuleCtrlIndex.CtrlReverbMicLevel, () => reverb._reverbMicLevel, v => reverb._reverbMicLevel = (short)v);
                add(ModuleCtrlIndex.CtrlReverbMicLevelPhase, () => reverb._reverbMicLevelPhase ? 1 : 0, v => reverb._reverbMicLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlReverbDirectMicLevel, () => reverb._directMicLevel, v => reverb._directMicLevel = (short)v);
                add(ModuleCtrlIndex.CtrlReverbDirectMicLevelPhase, () => reverb._directMicLevelPhase ? 1 : 0, v => reverb._directMicLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlReverbMusicLevel, () => reverb._reverbMusicLevel, v => reverb._reverbMusicLevel = (short)v);
                add(ModuleCtrlIndex.CtrlReverbMusicLevelPhase, () => reverb._reverbMusicLevelPhase ? 1 : 0, v => reverb._reverbMusicLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlReverbMicHPF, () => reverb._reverbMicHPF, v => reverb._reverbMicHPF = (short)v);
                add(ModuleCtrlIndex.CtrlReverbMicLPF, () => reverb._reverbMicLPF, v => reverb._reverbMicLPF = (short)v);
                add(ModuleCtrlIndex.CtrlReverbMusicHPF, () => reverb._reverbMusicHPF, v => reverb._reverbMusicHPF = (short)v);
                add(ModuleCtrlIndex.CtrlReverbMusicLPF, () => reverb._reverbMusicLPF, v => reverb._reverbMusicLPF = (short)v);
                add(ModuleCtrlIndex.CtrlReverbPreDelay, () => reverb._reverbPreDelay, v => reverb._reverbPreDelay = (short)v);
                add(ModuleCtrlIndex.CtrlReverbTime, () => reverb._reverbTime, v => reverb._reverbTime = (short)v);
                add(ModuleCtrlIndex.CtrlReverbBassDamp, () => reverb._reverbBassDamp, v => reverb._reverbBassDamp = (short)v);
                add(ModuleCtrlIndex.CtrlReverbTrebleDamp, () => reverb._reverbTrebleDamp, v => reverb._reverbTrebleDamp = (short)v);
            }
            lmOutputBase output = module as lmOutputBase;
            if (output != null)
            {
                // Each phase flag travels as its own 1/0 entry next to its level. The enum fields
                // travel as their underlying int values.
                add(ModuleCtrlIndex.CtrlOutputMusicLevel, () => output._musicLevel, v => output._musicLevel = (short)v);
                add(ModuleCtrlIndex.CtrlOutputMusicLevelPhase, () => output._musicLevelPhase ? 1 : 0, v => output._musicLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlOutputMicLevel, () => output._micLevel, v => output._micLevel = (short)v);
                add(ModuleCtrlIndex.CtrlOutputMicLevelPhase, () => output._micLevelPhase ? 1 : 0, v => output._micLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlOutputEchoLevel, () => output._echoLevel, v => output._echoLevel = (short)v);
                add(ModuleCtrlIndex.CtrlOutputEchoLevelPhase, () => output._echoLevelPhase ? 1 : 0, v => output._echoLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlOutputReverbLevel, () => output._reverbLevel, v => output._reverbLevel = (short)v);
                add(ModuleCtrlIndex.CtrlOutputReverbLevelPhase, () => output._reverbLevelPhase ? 1 : 0, v => output._reverbLevelPhase = v != 0);
                add(ModuleCtrlIndex.CtrlOutputAL, () => output._al, v => output._al = (short)v);
                add(ModuleCtrlIndex.CtrlOutputAT, () => output._at, v => output._at = (short)v);
                add(ModuleCtrlIndex.CtrlOutputRT, () => output._rt, v => output._rt = (short)v);
                add(ModuleCtrlIndex.CtrlOutputLR, () => output._lr, v => output._lr = (short)v);
                add(ModuleCtrlIndex.CtrlOutputLM, () => (int)output._lm, v => output._lm = (lmMode)v);
                add(ModuleCtrlIndex.CtrlOutputHPFFreq, () => output._hpfFreq, v => output._hpfFreq = v);
                add(ModuleCtrlIndex.CtrlOutputHPFQ, () => output._hpfQ, v => output._hpfQ = v);
                add(ModuleCtrlIndex.CtrlOutputHPFType, () => (int)output._hpfType, v => output._hpfType = (lmFMode)v);
                add(ModuleCtrlIndex.CtrlOutputLPFFreq, () => output._lpfFreq, v => output._lpfFreq = v);
                add(ModuleCtrlIndex.CtrlOutputLPFQ, () => output._lpfQ, v => output._lpfQ = v);
                add(ModuleCtrlIndex.CtrlOutputLPFType, () => (int)output._lpfType, v => output._lpfType = (lmFMode)v);
                add(ModuleCtrlIndex.CtrlOutputAutoMode, () => output._isAutoMode ? 1 : 0, v => output._isAutoMode = v != 0);
                add(ModuleCtrlIndex.CtrlOutputPass, () => output._isPass ? 1 : 0, v => output._isPass = v != 0);
            }
            lmSystemModule sys = module as lmSystemModule;
            if (sys != null)
            {
                add(ModuleCtrlIndex.CtrlSysMusicVolume, () => sys._musicVolume, v => sys._musicVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMicVolume, () => sys._micVolume, v => sys._micVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysEffectVolume, () => sys._effectVolume, v => sys._effectVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMusicMaxVolume, () => sys._musicMaxVolume, v => sys._musicMaxVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMicMaxVolume, () => sys._micMaxVolume, v => sys._micMaxVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysEffectMaxVolume, () => sys._effectMaxVolume, v => sys._effectMaxVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMusicStartVolume, () => sys._musicStartVolume, v => sys._musicStartVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMicStartVolume, () => sys._micStartVolume, v => sys._micStartVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysEffectStartVolume, () => sys._effectStartVolume, v => sys._effectStartVolume = (short)v);
                add(ModuleCtrlIndex.CtrlSysMusicInputPort, () => (int)sys._musicInputPort, v => sys._musicInputPort = (lmMusicInputPort)v);
                add(ModuleCtrlIndex.CtrlSysMusicInputGain, () => (int)sys._musicInputGain, v => sys._musicInputGain = (lmMusicInputGain)v);
                add(ModuleCtrlIndex.CtrlSysUser, () => (int)sys._user, v => sys._user = (lmUser)v);
                add(ModuleCtrlIndex.CtrlSysAutoLockKeyboard, () => sys._isAutoLockKeyboard ? 1 : 0, v => sys._isAutoLockKeyboard = v != 0);
                add(ModuleCtrlIndex.CtrlSysEnableRemote, () => sys._isEnableRemote ? 1 : 0, v => sys._isEnableRemote = v != 0);
                // The getter hands out a clone, so changing the entry's bytes leaves the stored
                // password alone. The setter stores the received array itself, so the module and
                // the entry list then share it.
                p.Add(new Param
                {
                    ctrl = ModuleCtrlIndex.CtrlSysKeyboardLockPassword,
                    get = () => (byte[])sys._keyboardLockPassword.Clone(),
                    set = d => sys._keyboardLockPassword = d,
                });
                p.Add(new Param
                {
                    ctrl = ModuleCtrlIndex.CtrlSysAuthorityPassword,
                    get = () => (byte[])sys._systemAuthorityPassword.Clone(),
                    set = d => sys._systemAuthorityPassword = d,
                });
                // All mode names travel as one UTF-8 text joined with '\n'. A name that itself
                // holds '\n' comes back as two pieces and shifts every later name down by one.
                p.Add(new Param
                {
                    ctrl = ModuleCtrlIndex.CtrlSysDeviceModeName,
                    get = () => Encoding.UTF8.GetBytes(string.Join("\n", sys._deviceModeNames)),
                    set = d =>
                    {
                        string[] names = Encoding.UTF8.GetString(d).Split('\n');
                        // Pieces past DeviceModeCount are dropped. With fewer pieces, only the
                        // leading names change. For example, a text with three pieces updates
                        // names 0 to 2 and keeps the rest.
                        for (int i = 0; i < names.Length && i < lmSystemModule.DeviceModeCount; ++i)
                        {
                            sys._deviceModeNames[i] = names[i];
                        }
                    },
                });
            }
            return p;
        }

        /// <summary>The EQ sets of a module, in the order BandParam numbers them.</summary>
        private static lmEQ.lmEQ[][] EQSets(lmModuleBase module)
        {
            // The position of each array in the result is the set number used by BandParam. For
            // music, the sing EQs are set 0 (keys from 0x100) and the disco EQs are set 1 (keys
            // from 0x200). Unlike Params, this returns at the first type that matches.
            lmMusicModule music = module as lmMusicModule;
            if (music != null)
            {
                return new lmEQ.lmEQ[][] { music._singEQs, music._discoEQs };
            }
            lmMusicDEQModule deq = module as lmMusicDEQModule;
            if (deq != null)
            {
                return new lmEQ.lmEQ[][] { deq._EQs };
            }
            lmMICModule mic = module as lmMICModule;
            if (mic != null)
            {
                // Each MIC group is its own set, so group g's bands use keys from 0x100 * (g + 1).
                return mic._groups;
            }
            lmEchoEffect echo = module as lmEchoEffect;
            if (echo != null)
            {
                return new lmEQ.lmEQ[][] { echo._EQs };
            }
            lmOutputBase output = module as lmOutputBase;
            if (output != null)
            {
                return new lmEQ.lmEQ[][] { output._EQs };
            }
            // A module with no EQ travels with its scalar parameters only.
            return new lmEQ.lmEQ[0][];
        }

        /// <summary>
        /// Writes type, freq, gain, Q and S as five 16-bit values, low byte first, in that order.
        /// For example, a freqIndex of 300 (0x012C) is stored as bytes 2 and 3 = 0x2C, 0x01. Bits
        /// above 16 are dropped.
        /// </summary>
        private static byte[] PackBand(lmEQ.lmEQ eq)
        {
            byte[] data = new byte[10];
            int[] values = { (int)eq.type, eq.freqIndex, eq.gainIndex, eq.QIndex, eq.SIndex };
            for (int i = 0; i < values.Length; ++i)
            {
                data[2 * i] = (byte)values[i];
                data[2 * i + 1] = (byte)(values[i] >> 8);
            }
            return data;
        }

        private static void UnpackBand(lmEQ.lmEQ eq, byte[] data)
        {
            // A short entry leaves the band unchanged. Bytes beyond the tenth are ignored.
            if (data.Length < 10)
            {
                return;
            }
            // The cast to short sign-extends each pair. For example, FF FF reads as -1, so
            // negative indexes from -32768 to 32767 survive the round trip through PackBand.
            Func<int, int> at = i => (short)(data[2 * i] | (data[2 * i + 1] << 8));
            eq.type = (lmEQ.lmEQType)at(0);
            eq.freqIndex = at(1);
            eq.gainIndex = at(2);
            eq.QIndex = at(3);
            eq.SIndex = at(4);
        }

        /// <summary>The module instance of lmModules with this index (null if none).</summary>
        public static lmModuleBase Module(byte moduleIndex)
        {
            // Searches the singleton's ten modules on every call and returns the first one whose
            // ModuleIndex matches. The null result for an unknown index makes GetEntries return an
            // empty list and SetEntries do nothing.
            lmModules modules = lmModules.GetInstance();
            lmModuleBase[] all =
            {
                modules.music, modules.musicDEQ, modules.mic, modules.echoEffect, modules.reverbEffect,
                modules.mainOutput, modules.surOutput, modules.aux1, modules.aux2, modules.system,
            };
            foreach (lmModuleBase module in all)
            {
                if ((byte)module.ModuleIndex == moduleIndex)
                {
                    return module;
                }
            }
            return null;
        }

        /// <summary>
        /// Parameters come first, in Params order, and then the bands set by set and band by band.
        /// Every getter used here builds a new array, so the entries never share storage with the
        /// module. A null module yields an empty list.
        /// </summary>
        private static List<KeyValuePair<ushort, byte[]>> Entries(lmModuleBase module)
        {
            List<KeyValuePair<ushort, byte[]>> entries = new List<KeyValuePair<ushort, byte[]>>();
            if (module == null)
            {
                return entries;
            }
            foreach (Param p in Params(module))
            {
                entries.Add(new KeyValuePair<ushort, byte[]>((ushort)p.ctrl, p.get()));
            }
            lmEQ.lmEQ[][] sets = EQSets(module);
            for (int s = 0; s < sets.Length; ++s)
            {
                for (int b = 0; b < sets[s].Length; ++b)
                {
                    entries.Add(new KeyValuePair<ushort, byte[]>(BandParam(s, b), PackBand(sets[s][b])));
                }
            }
            return entries;
        }

        /// <summary>Every parameter and band of a module of lmModules.</summary>
        public static List<KeyValuePair<ushort, byte[]>> GetEntries(byte moduleIndex)
        {
            // Reads the current values of the live module in the lmModules singleton.
            return Entries(Module(moduleIndex));
        }

        /// <summary>The entries of a fresh module: what a new device holds.</summary>
        public static List<KeyValuePair<ushort, byte[]>> DefaultEntries(byte moduleIndex)
        {
            // The values are whatever each constructor sets. The new module is dropped after
            // Entries, and the singleton stays unchanged. An unknown index falls to default and
            // yields an empty list.
            lmModuleBase module;
            switch ((lmModuleIndex)moduleIndex)
            {
                case lmModuleIndex.Music: module = new lmMusicModule(); break;
                case lmModuleIndex.MusicDEQ: module = new lmMusicDEQModule(); break;
                case lmModuleIndex.MIC: module = new lmMICModule(); break;
                case lmModuleIndex.Echo: module = new lmEchoEffect(); break;
                case lmModuleIndex.Reverb: module = new lmReverbEffect(); break;
                case lmModuleIndex.MainOutput:
                case lmModuleIndex.SurOutput: module = new lmOutputModule((lmModuleIndex)moduleIndex); break;
                case lmModuleIndex.AUX1:
                case lmModuleIndex.AUX2: module = new lmAUXModule((lmModuleIndex)moduleIndex); break;
                case lmModuleIndex.System: module = new lmSystemModule(); break;
                default: module = null; break;
            }
            return Entries(module);
        }

        /// <summary>
        /// Stores entries read from the device into a module of lmModules, without sending
        /// anything back. Unknown entries are skipped.
        /// </summary>
        public static void SetEntries(byte moduleIndex, List<KeyValuePair<ushort, byte[]>> entries)
        {
            lmModuleBase module = Module(moduleIndex);
            if (module == null)
            {
                return;
            }
            // Both lookups are built once per call and then reused for every entry. Entries are
            // applied in list order, so when a key repeats, the last value wins.
            List<Param> ps = Params(module);
            lmEQ.lmEQ[][] sets = EQSets(module);
            foreach (KeyValuePair<ushort, byte[]> entry in entries)
            {
                // A parameter key is tried before the band split, so a ctrl value that happens to
                // equal a band key is always treated as a parameter.
                Param p = ps.Find(x => (ushort)x.ctrl == entry.Key);
                if (p != null)
                {
                    p.set(entry.Value);
                    continue;
                }
                // The key is split back into set and band. For example, 0x203 gives s = 1 and b =
                // 3. Keys below 0x100 that match no parameter give s = -1, and keys past the
                // module's sets or bands fail the range test and are skipped.
                int s = entry.Key / 0x100 - 1;
                int b = entry.Key % 0x100;
                if (s >= 0 && s < sets.Length && b < sets[s].Length)
                {
                    UnpackBand(sets[s][b], entry.Value);
                }
            }
        }

        /// <summary>The value of one parameter of a module, as the device keeps it (null if none).</summary>
        internal static byte[] GetValue(lmModuleBase module, ModuleCtrlIndex ctrl)
        {
            // Comparison is on the enum itself. A null module matches none of the `as` tests in
            // Params, so the list is empty and this returns null, just as it does for a ctrl the
            // module lacks.
            Param p = Params(module).Find(x => x.ctrl == ctrl);
            return p == null ? null : p.get();
        }

        /// <summary>The parameter index of a band of a module (false if the band is not the module's).</summary>
        internal static bool FindBand(lmModuleBase module, lmEQ.lmEQ eq, out ushort param)
        {
            // Looks for the band in each set in EQSets order, using Array.IndexOf, and the first
            // set that contains it gives the key. For example, index 2 in set 1 gives 0x202.
            lmEQ.lmEQ[][] sets = EQSets(module);
            for (int s = 0; s < sets.Length; ++s)
            {
                int b = Array.IndexOf(sets[s], eq);
                if (b >= 0)
                {
                    param = BandParam(s, b);
                    return true;
                }
            }
            // The 0 written here on failure is not a valid band key, since band keys start at
            // 0x100.
            param = 0;
            return false;
        }

        /// <summary>
        /// The same 10-byte layout that SetEntries unpacks for a band key.
        /// </summary>
        internal static byte[] BandData(lmEQ.lmEQ eq)
        {
            return PackBand(eq);
        }

        /// <summary>
        /// Stores the given array itself on the singleton's system module, outside the Params
        /// entries, so GetEntries never includes it.
        /// </summary>
        public static void SetDeviceId(byte[] id)
        {
            lmModules.GetInstance().system._deviceId = id;
        }

        /// <summary>
        /// Writes straight to the singleton's system module, outside the keyed entries, with
        /// nothing sent to the device.
        /// </summary>
        public static void SetDeviceMode(short mode)
        {
            lmModules.GetInstance().system._deviceModeCall = mode;
        }
    }
}
