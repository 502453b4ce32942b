/*
 * Builds a fixed lookup table in m_errorDict that maps the integer keys 0 through 222 to
 * three-string records. LoadErrorDict fills the table only when the field is null or empty, so
 * repeated calls keep the first table and do no further work. Each record holds three strings: a
 * display text taken from the Resources class, sometimes with a channel number or a literal label
 * added; the Resources.recoverable or Resources.unrecoverable marker; and a code string made of
 * two space-separated digit groups. Callers read m_errorDict after this method has run.
 */
using PrideTro;
using Newtonsoft.Json;
using GarroLix.Properties;
using System.Collections.Generic;

namespace GarroLix
{
    public partial class FrmMain
    {
        /// <summary>
        /// Fills m_errorDict instead of returning a value. Keys are added in ascending order from 0
        /// to 222 with no gaps, 223 entries in all, so a valid key is any integer in that range.
        /// Every value is a new three-element string array: [0] display text, [1] the recoverable
        /// or unrecoverable marker, [2] the code string.
        /// </summary>
        public void LoadErrorDict()
        {
            // A null field, or one whose Count is 0, triggers a full build. A table holding at
            // least one entry is left exactly as it is, even if it has fewer than 223 entries. To
            // force a rebuild, for example so that texts are read again from Resources, set the
            // field to null or clear it before calling.
            if (m_errorDict == null || m_errorDict.Count == 0)
            {
                // A new Dictionary replaces the old object rather than refilling it, so another
                // reference that still points at an earlier empty instance keeps seeing no
                // entries. The field is assigned before any Add runs. If one Add throws, for
                // instance ArgumentException on a repeated key, a partly filled table stays in the
                // field, and the Count check above then skips later rebuilds.
                m_errorDict = new Dictionary<int, string[]>();
                // Key 0 is the only entry whose code is "00 000". Every Resources property is read
                // at this moment, so the stored strings are whatever the resource lookup returned
                // while the table was being built.
                m_errorDict.Add(0, new string[] { Resources.nofault, Resources.unrecoverable, "00 000" });
                // Keys 1 through 17 all share the code "01 000". The code column therefore groups
                // entries and does not identify a single key, so records must be looked up by
                // their integer key.
                m_errorDict.Add(1, new string[] { Resources.TASK_SCHEDULER_INITerror, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(2, new string[] { Resources.Communicationinitialisationerror, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(3, new string[] { Resources.Config_INITerror, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(4, new string[] { Resources.VM_INITerror, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(5, new string[] { Resources.flashInitializationcheck, Resources.unrecoverable, "01 000" });
                // Keys 6 and 7 join two resource strings with + and no separator. Any spacing
                // between the two parts must come from the resource text itself; key 6, for
                // instance, is s_ioInputError followed directly by IOinputprocessing.
                m_errorDict.Add(6, new string[] { Resources.s_ioInputError + Resources.IOinputprocessing, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(7, new string[] { Resources.s_ioOuputError + Resources.IOoutputprocessing, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(8, new string[] { Resources.faultacquisitionerror, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(9, new string[] { Resources.Externalcommunicationerrorinitialization, Resources.unrecoverable, "01 000" });
                // Keys 10 to 17 use the same Resources.retain text with no suffix, so their
                // descriptions are identical and only the key tells them apart. The same bare text
                // appears again at keys 28–31, 37–43 and 51–55, each time under its block's code.
                m_errorDict.Add(10, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(11, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(12, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(13, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(14, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(15, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(16, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                m_errorDict.Add(17, new string[] { Resources.retain, Resources.unrecoverable, "01 000" });
                // From key 18 the code changes to "02 000" and stays there through key 31. In
                // these early blocks the first digit group rises from block to block (01, 02, 03,
                // 04, 05), while the second group stays at 000.
                m_errorDict.Add(18, new string[] { Resources.systemproperties, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(19, new string[] { Resources.CPULibCRC, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(20, new string[] { Resources.MOCLibCRC, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(21, new string[] { Resources.CPUElementLibCRC, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(22, new string[] { Resources.MOCElementLibCRC, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(23, new string[] { Resources.InternalConfigTransfererror, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(24, new string[] { Resources.Channel_Bconfigerror, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(25, new string[] { Resources.AssignedAddressDataerror, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(26, new string[] { Resources.CurrentConnectionRelationshipDataerror, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(27, new string[] { Resources.Funblockinfoerror, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(28, new string[] { Resources.retain, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(29, new string[] { Resources.retain, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(30, new string[] { Resources.retain, Resources.unrecoverable, "02 000" });
                m_errorDict.Add(31, new string[] { Resources.retain, Resources.unrecoverable, "02 000" });
                // Keys 32 through 43 make up the "03 000" block. Keys 37 onward in it are bare
                // Resources.retain entries, and all of them are unrecoverable.
                m_errorDict.Add(32, new string[] { Resources.Buscommunicationerror, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(33, new string[] { Resources.Dual_channelContrastInconsistencyerror, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(34, new string[] { Resources.Dual_channelInputContrastInconsistencyerror, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(35, new string[] { Resources.Dual_channelinformationerror, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(36, new string[] { Resources.Dual_channelquerytimeout, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(37, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(38, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(39, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(40, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(41, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(42, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                m_errorDict.Add(43, new string[] { Resources.retain, Resources.unrecoverable, "03 000" });
                // Key 44 is the first entry marked Resources.recoverable. Within keys 0–117, only
                // keys 44, 110, 111 and 114 carry that marker, and every other key in that range
                // is unrecoverable. Any code that branches on element [1] depends on this split.
                m_errorDict.Add(44, new string[] { Resources.Clockerror, Resources.recoverable, "04 000" });
                // Keys 44 to 54 share "04 000" but mix the recoverable key 44 with unrecoverable
                // neighbours. The marker is set key by key and cannot be inferred from the code.
                m_errorDict.Add(45, new string[] { Resources.InternalFlashDynamiccheck, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(46, new string[] { Resources.InternalramDynamiccheck, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(47, new string[] { Resources.ReadFLASHcheck, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(48, new string[] { Resources.WriteFLASHcheck, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(49, new string[] { Resources.EraseFLASHcheck, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(50, new string[] { Resources.taskordererror, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(51, new string[] { Resources.retain, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(52, new string[] { Resources.retain, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(53, new string[] { Resources.retain, Resources.unrecoverable, "04 000" });
                m_errorDict.Add(54, new string[] { Resources.retain, Resources.unrecoverable, "04 000" });
                // Key 55 is a bare retain entry but already uses "05 000", the code of the block
                // that runs up to key 101. The change from 04 to 05 therefore falls between keys
                // 54 and 55.
                m_errorDict.Add(55, new string[] { Resources.retain, Resources.unrecoverable, "05 000" });
                // Keys 56 through 74 each hold a distinct resource text, and all of them are
                // unrecoverable.
                m_errorDict.Add(56, new string[] { Resources.helmsteeringmonitor1, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(57, new string[] { Resources.radardefenseareaswitchingblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(58, new string[] { Resources.radaroutputdetectionfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(59, new string[] { Resources.safetystopfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(60, new string[] { Resources.speedmonitoringfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(61, new string[] { Resources.differentialdirectionmeasurementfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(62, new string[] { Resources.speed_reading1functionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(63, new string[] { Resources.speed_reading2functionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(64, new string[] { Resources.eStopfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(65, new string[] { Resources.lcMonitfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(66, new string[] { Resources.IIIAMonitfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(67, new string[] { Resources.IIICMonitfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(68, new string[] { Resources.modeSelectfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(69, new string[] { Resources.resetfunctionblock, Resources.unrecoverable, "5-15" });
                m_errorDict.Add(70, new string[] { Resources.EDMfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(71, new string[] { Resources.Maskfunctionblock, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(72, new string[] { Resources.differentialdirectionmeasurementmodule, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(73, new string[] { Resources.radarareaswitchingmodule2, Resources.unrecoverable, "05 000" });
                m_errorDict.Add(74, new string[] { Resources.angleAcquire, Resources.unrecoverable, "05 000" });
                // Keys 75 to 101 append the counters "1" to "27" directly to Resources.retain,
                // with no space. The counter equals the key minus 74, so key 75 gets "1" and key
                // 101 gets "27". The encoder entries further down, by contrast, put a space after
                // their number.
                m_errorDict.Add(75, new string[] { Resources.retain + "1", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(76, new string[] { Resources.retain + "2", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(77, new string[] { Resources.retain + "3", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(78, new string[] { Resources.retain + "4", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(79, new string[] { Resources.retain + "5", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(80, new string[] { Resources.retain + "6", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(81, new string[] { Resources.retain + "7", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(82, new string[] { Resources.retain + "8", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(83, new string[] { Resources.retain + "9", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(84, new string[] { Resources.retain + "10", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(85, new string[] { Resources.retain + "11", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(86, new string[] { Resources.retain + "12", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(87, new string[] { Resources.retain + "13", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(88, new string[] { Resources.retain + "14", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(89, new string[] { Resources.retain + "15", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(90, new string[] { Resources.retain + "16", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(91, new string[] { Resources.retain + "17", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(92, new string[] { Resources.retain + "18", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(93, new string[] { Resources.retain + "19", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(94, new string[] { Resources.retain + "20", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(95, new string[] { Resources.retain + "21", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(96, new string[] { Resources.retain + "22", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(97, new string[] { Resources.retain + "23", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(98, new string[] { Resources.retain + "24", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(99, new string[] { Resources.retain + "25", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(100, new string[] { Resources.retain + "26", Resources.unrecoverable, "05 000" });
                m_errorDict.Add(101, new string[] { Resources.retain + "27", Resources.unrecoverable, "05 000" });
                // Keys 102 to 117 each get their own code, from "06 000" for key 102 up to "21
                // 000" for key 117. Here the first group equals the key minus 96, padded to two
                // digits; for example, key 106 gives "10 000" and key 105 gives "09 000".
                m_errorDict.Add(102, new string[] { Resources.Modulemismatch, Resources.unrecoverable, "06 000" });
                m_errorDict.Add(103, new string[] { Resources.Configurationinconsistencies, Resources.unrecoverable, "07 000" });
                m_errorDict.Add(104, new string[] { Resources.ProgramValidity, Resources.unrecoverable, "08 000" });
                m_errorDict.Add(105, new string[] { Resources.Buscommunicationtimeout, Resources.unrecoverable, "09 000" });
                m_errorDict.Add(106, new string[] { Resources.overtemperature, Resources.unrecoverable, "10 000" });
                m_errorDict.Add(107, new string[] { Resources.undertemperature, Resources.unrecoverable, "11 000" });
                m_errorDict.Add(108, new string[] { Resources.Compatibilityerror, Resources.unrecoverable, "12 000" });
                m_errorDict.Add(109, new string[] { Resources.VMruntimeerror, Resources.unrecoverable, "13 000" });
                // Keys 110 and 111 are recoverable, while their neighbours 109 and 112 are
                // unrecoverable, so the marker does not follow the key order.
                m_errorDict.Add(110, new string[] { Resources.Multi_Hostcommunicationtimeout, Resources.recoverable, "14 000" });
                m_errorDict.Add(111, new string[] { Resources.Multi_Hostframeerror, Resources.recoverable, "15 000" });
                m_errorDict.Add(112, new string[] { Resources.Dual_channelOutputComparisonInconsistencyerror, Resources.unrecoverable, "16 000" });
                m_errorDict.Add(113, new string[] { Resources.Dual_channelpreparetimeout, Resources.unrecoverable, "17 000" });
                // Keys 114 to 117 append "3" to "6" to Resources.retain, and each has its own
                // code. Of these four, only key 114 is recoverable.
                m_errorDict.Add(114, new string[] { Resources.retain + "3", Resources.recoverable, "18 000" });
                m_errorDict.Add(115, new string[] { Resources.retain + "4", Resources.unrecoverable, "19 000" });
                m_errorDict.Add(116, new string[] { Resources.retain + "5", Resources.unrecoverable, "20 000" });
                m_errorDict.Add(117, new string[] { Resources.retain + "6", Resources.unrecoverable, "21 000" });
                // From key 118 to the last key, 222, every entry is recoverable. The codes switch
                // to a per-channel form: the first group stays fixed within a block, and the
                // second counts up from 001. Keys 118–137 add channels 1–20 to the
                // InputIOshort24Vfault_dynamic text, so key 118 gives suffix "1" with "22 001",
                // and key 137 gives "20" with "22 020".
                m_errorDict.Add(118, new string[] { Resources.InputIOshort24Vfault_dynamic + "1", Resources.recoverable, "22 001" });
                m_errorDict.Add(119, new string[] { Resources.InputIOshort24Vfault_dynamic + "2", Resources.recoverable, "22 002" });
                m_errorDict.Add(120, new string[] { Resources.InputIOshort24Vfault_dynamic + "3", Resources.recoverable, "22 003" });
                m_errorDict.Add(121, new string[] { Resources.InputIOshort24Vfault_dynamic + "4", Resources.recoverable, "22 004" });
                m_errorDict.Add(122, new string[] { Resources.InputIOshort24Vfault_dynamic + "5", Resources.recoverable, "22 005" });
                m_errorDict.Add(123, new string[] { Resources.InputIOshort24Vfault_dynamic + "6", Resources.recoverable, "22 006" });
                m_errorDict.Add(124, new string[] { Resources.InputIOshort24Vfault_dynamic + "7", Resources.recoverable, "22 007" });
                m_errorDict.Add(125, new string[] { Resources.InputIOshort24Vfault_dynamic + "8", Resources.recoverable, "22 008" });
                m_errorDict.Add(126, new string[] { Resources.InputIOshort24Vfault_dynamic + "9", Resources.recoverable, "22 009" });
                // The channel suffix is appended without a space. The code's second group is the
                // same number padded to three digits, and the channel equals the key minus 117;
                // for example, key 127 gives "10" and "22 010".
                m_errorDict.Add(127, new string[] { Resources.InputIOshort24Vfault_dynamic + "10", Resources.recoverable, "22 010" });
                m_errorDict.Add(128, new string[] { Resources.InputIOshort24Vfault_dynamic + "11", Resources.recoverable, "22 011" });
                m_errorDict.Add(129, new string[] { Resources.InputIOshort24Vfault_dynamic + "12", Resources.recoverable, "22 012" });
                m_errorDict.Add(130, new string[] { Resources.InputIOshort24Vfault_dynamic + "13", Resources.recoverable, "22 013" });
                m_errorDict.Add(131, new string[] { Resources.InputIOshort24Vfault_dynamic + "14", Resources.recoverable, "22 014" });
                m_errorDict.Add(132, new string[] { Resources.InputIOshort24Vfault_dynamic + "15", Resources.recoverable, "22 015" });
                m_errorDict.Add(133, new string[] { Resources.InputIOshort24Vfault_dynamic + "16", Resources.recoverable, "22 016" });
                m_errorDict.Add(134, new string[] { Resources.InputIOshort24Vfault_dynamic + "17", Resources.recoverable, "22 017" });
                m_errorDict.Add(135, new string[] { Resources.InputIOshort24Vfault_dynamic + "18", Resources.recoverable, "22 018" });
                m_errorDict.Add(136, new string[] { Resources.InputIOshort24Vfault_dynamic + "19", Resources.recoverable, "22 019" });
                m_errorDict.Add(137, new string[] { Resources.InputIOshort24Vfault_dynamic + "20", Resources.recoverable, "22 020" });
                // Keys 138 to 145 cover eight channels of the OutputIOshort24Vfault_dynamic text.
                // Their codes run from "23 001" to "23 008", and the channel equals the key minus
                // 137.
                m_errorDict.Add(138, new string[] { Resources.OutputIOshort24Vfault_dynamic + "1", Resources.recoverable, "23 001" });
                m_errorDict.Add(139, new string[] { Resources.OutputIOshort24Vfault_dynamic + "2", Resources.recoverable, "23 002" });
                m_errorDict.Add(140, new string[] { Resources.OutputIOshort24Vfault_dynamic + "3", Resources.recoverable, "23 003" });
                m_errorDict.Add(141, new string[] { Resources.OutputIOshort24Vfault_dynamic + "4", Resources.recoverable, "23 004" });
                m_errorDict.Add(142, new string[] { Resources.OutputIOshort24Vfault_dynamic + "5", Resources.recoverable, "23 005" });
                m_errorDict.Add(143, new string[] { Resources.OutputIOshort24Vfault_dynamic + "6", Resources.recoverable, "23 006" });
                m_errorDict.Add(144, new string[] { Resources.OutputIOshort24Vfault_dynamic + "7", Resources.recoverable, "23 007" });
                m_errorDict.Add(145, new string[] { Resources.OutputIOshort24Vfault_dynamic + "8", Resources.recoverable, "23 008" });
                // Keys 146 to 153 use the outputIOshort24Vfault_staticfeedback text and share the
                // codes "23 001" to "23 008" with keys 138–145. Each of these codes therefore maps
                // to two keys, and the key or the description is needed to tell them apart.
                m_errorDict.Add(146, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "1", Resources.recoverable, "23 001" });
                m_errorDict.Add(147, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "2", Resources.recoverable, "23 002" });
                m_errorDict.Add(148, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "3", Resources.recoverable, "23 003" });
                m_errorDict.Add(149, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "4", Resources.recoverable, "23 004" });
                m_errorDict.Add(150, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "5", Resources.recoverable, "23 005" });
                m_errorDict.Add(151, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "6", Resources.recoverable, "23 006" });
                m_errorDict.Add(152, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "7", Resources.recoverable, "23 007" });
                m_errorDict.Add(153, new string[] { Resources.outputIOshort24Vfault_staticfeedback + "8", Resources.recoverable, "23 008" });
                // Keys 154 to 161 pair outputIOshort0Vfault_staticfeedback channels 1–8 with the
                // codes "24 001" to "24 008". The channel equals the key minus 153.
                m_errorDict.Add(154, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "1", Resources.recoverable, "24 001" });
                m_errorDict.Add(155, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "2", Resources.recoverable, "24 002" });
                m_errorDict.Add(156, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "3", Resources.recoverable, "24 003" });
                m_errorDict.Add(157, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "4", Resources.recoverable, "24 004" });
                m_errorDict.Add(158, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "5", Resources.recoverable, "24 005" });
                m_errorDict.Add(159, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "6", Resources.recoverable, "24 006" });
                m_errorDict.Add(160, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "7", Resources.recoverable, "24 007" });
                m_errorDict.Add(161, new string[] { Resources.outputIOshort0Vfault_staticfeedback + "8", Resources.recoverable, "24 008" });
                // Keys 162 to 169 put a literal two-character label and a space before
                // Resources.outputIOshort24Vfault, in the order C1, C2, D1, D2, E1, E2, F1, F2.
                // Their codes run from "25 001" to "25 008" and count by key, not by label.
                m_errorDict.Add(162, new string[] { "C1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 001" });
                m_errorDict.Add(163, new string[] { "C2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 002" });
                m_errorDict.Add(164, new string[] { "D1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 003" });
                m_errorDict.Add(165, new string[] { "D2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 004" });
                m_errorDict.Add(166, new string[] { "E1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 005" });
                m_errorDict.Add(167, new string[] { "E2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 006" });
                m_errorDict.Add(168, new string[] { "F1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 007" });
                m_errorDict.Add(169, new string[] { "F2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 008" });
                // Keys 170 to 173 build the description from three parts: the ladar1_
                // programmable-output resource text, a literal label with a trailing space, then
                // outputIOshort24Vfault. The labels run B1, A1, A2, B2, while the codes continue
                // the 25 block at 009 to 012, so code order follows the key rather than the label.
                m_errorDict.Add(170, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "B1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 009" });
                m_errorDict.Add(171, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "A1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 010" });
                m_errorDict.Add(172, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "A2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 011" });
                m_errorDict.Add(173, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "B2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 012" });
                // Keys 174 to 177 repeat the same label order with the ladar2_ prefix text and
                // take the codes "25 013" to "25 016". This closes the 25 block at sixteen
                // entries.
                m_errorDict.Add(174, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "B1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 013" });
                m_errorDict.Add(175, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "A1 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 014" });
                m_errorDict.Add(176, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "A2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 015" });
                m_errorDict.Add(177, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "B2 " + Resources.outputIOshort24Vfault, Resources.recoverable, "25 016" });
                // Keys 178 to 193 mirror keys 162 to 177 in labels, prefixes and second code
                // group, but end with outputIOshort0Vfault and use the 26 block. Each key matches
                // the earlier key 16 below it: key 178 pairs with key 162, and "26 001" with "25
                // 001".
                m_errorDict.Add(178, new string[] { "C1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 001" });
                m_errorDict.Add(179, new string[] { "C2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 002" });
                m_errorDict.Add(180, new string[] { "D1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 003" });
                m_errorDict.Add(181, new string[] { "D2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 004" });
                m_errorDict.Add(182, new string[] { "E1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 005" });
                m_errorDict.Add(183, new string[] { "E2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 006" });
                m_errorDict.Add(184, new string[] { "F1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 007" });
                m_errorDict.Add(185, new string[] { "F2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 008" });
                // The ladar1_ prefixed entries here take the codes "26 009" to "26 012", and the
                // ladar2_ ones at keys 190–193 take "26 013" to "26 016". Both keep the B1, A1,
                // A2, B2 label order.
                m_errorDict.Add(186, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "B1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 009" });
                m_errorDict.Add(187, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "A1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 010" });
                m_errorDict.Add(188, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "A2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 011" });
                m_errorDict.Add(189, new string[] { Resources.ladar1_programmableoutput_outputIOshort0Vfault_staticfeedback + "B2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 012" });
                m_errorDict.Add(190, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "B1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 013" });
                m_errorDict.Add(191, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "A1 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 014" });
                m_errorDict.Add(192, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "A2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 015" });
                m_errorDict.Add(193, new string[] { Resources.ladar2_programmableoutput_outputIOshort0Vfault_staticfeedback + "B2 " + Resources.outputIOshort0Vfault, Resources.recoverable, "26 016" });
                // Keys 194 to 197 use four separate resources, OutputCrossShort1 to
                // OutputCrossShort4, instead of a shared text plus a suffix. Any number in the
                // description is therefore part of each resource string. Their codes run from "27
                // 001" to "27 004".
                m_errorDict.Add(194, new string[] { Resources.OutputCrossShort1, Resources.recoverable, "27 001" });
                m_errorDict.Add(195, new string[] { Resources.OutputCrossShort2, Resources.recoverable, "27 002" });
                m_errorDict.Add(196, new string[] { Resources.OutputCrossShort3, Resources.recoverable, "27 003" });
                m_errorDict.Add(197, new string[] { Resources.OutputCrossShort4, Resources.recoverable, "27 004" });
                // Keys 198 to 207 likewise use ten separate InputDualChannelElementDifference
                // resources, with codes "28 001" to "28 010". The number in each code equals the
                // key minus 197.
                m_errorDict.Add(198, new string[] { Resources.InputDualChannelElementDifference1, Resources.recoverable, "28 001" });
                m_errorDict.Add(199, new string[] { Resources.InputDualChannelElementDifference2, Resources.recoverable, "28 002" });
                m_errorDict.Add(200, new string[] { Resources.InputDualChannelElementDifference3, Resources.recoverable, "28 003" });
                m_errorDict.Add(201, new string[] { Resources.InputDualChannelElementDifference4, Resources.recoverable, "28 004" });
                m_errorDict.Add(202, new string[] { Resources.InputDualChannelElementDifference5, Resources.recoverable, "28 005" });
                m_errorDict.Add(203, new string[] { Resources.InputDualChannelElementDifference6, Resources.recoverable, "28 006" });
                m_errorDict.Add(204, new string[] { Resources.InputDualChannelElementDifference7, Resources.recoverable, "28 007" });
                m_errorDict.Add(205, new string[] { Resources.InputDualChannelElementDifference8, Resources.recoverable, "28 008" });
                m_errorDict.Add(206, new string[] { Resources.InputDualChannelElementDifference9, Resources.recoverable, "28 009" });
                m_errorDict.Add(207, new string[] { Resources.InputDualChannelElementDifference10, Resources.recoverable, "28 010" });
                // Keys 208 to 219 build the description as Resources.encLowercase, the number, a
                // literal space, then Resources.InputErrorEncoder. Key 208 is the encLowercase
                // text, then "1 ", then the encoder text. The number equals the key minus 207 and
                // matches the code's second group, from "29 001" to "29 012".
                m_errorDict.Add(208, new string[] { Resources.encLowercase + "1 " + Resources.InputErrorEncoder, Resources.recoverable, "29 001" });
                m_errorDict.Add(209, new string[] { Resources.encLowercase + "2 " + Resources.InputErrorEncoder, Resources.recoverable, "29 002" });
                m_errorDict.Add(210, new string[] { Resources.encLowercase + "3 " + Resources.InputErrorEncoder, Resources.recoverable, "29 003" });
                m_errorDict.Add(211, new string[] { Resources.encLowercase + "4 " + Resources.InputErrorEncoder, Resources.recoverable, "29 004" });
                m_errorDict.Add(212, new string[] { Resources.encLowercase + "5 " + Resources.InputErrorEncoder, Resources.recoverable, "29 005" });
                m_errorDict.Add(213, new string[] { Resources.encLowercase + "6 " + Resources.InputErrorEncoder, Resources.recoverable, "29 006" });
                m_errorDict.Add(214, new string[] { Resources.encLowercase + "7 " + Resources.InputErrorEncoder, Resources.recoverable, "29 007" });
                m_errorDict.Add(215, new string[] { Resources.encLowercase + "8 " + Resources.InputErrorEncoder, Resources.recoverable, "29 008" });
                m_errorDict.Add(216, new string[] { Resources.encLowercase + "9 " + Resources.InputErrorEncoder, Resources.recoverable, "29 009" });
                // From key 217 the appended number has two digits ("10 " to "12 "), while the code
                // still pads it to three, as in "29 010".
                m_errorDict.Add(217, new string[] { Resources.encLowercase + "10 " + Resources.InputErrorEncoder, Resources.recoverable, "29 010" });
                m_errorDict.Add(218, new string[] { Resources.encLowercase + "11 " + Resources.InputErrorEncoder, Resources.recoverable, "29 011" });
                m_errorDict.Add(219, new string[] { Resources.encLowercase + "12 " + Resources.InputErrorEncoder, Resources.recoverable, "29 012" });
                // Key 220 is a single EncoderNoPower entry with its own code, "30 000". It is the
                // only entry from key 118 onward whose second group is 000.
                m_errorDict.Add(220, new string[] { Resources.EncoderNoPower, Resources.recoverable, "30 000" });
                // Keys 221 and 222 append "1" and "2" directly to Resources.SSIErrorCode, with the
                // codes "31 001" and "31 002".
                m_errorDict.Add(221, new string[] { Resources.SSIErrorCode + "1", Resources.recoverable, "31 001" });
                // Key 222 is the last entry. Looking up 223 or higher, or any negative key, with
                // the indexer throws KeyNotFoundException, while TryGetValue returns false for
                // such keys.
                m_errorDict.Add(222, new string[] { Resources.SSIErrorCode + "2", Resources.recoverable, "31 002" });
            }
        }
    }
}
