/*
 * Adds custom armor cosmetics to the game's cosmetic id table once the game has built its own
 * entries. A fixed block gives each known item name a hand-picked id below 1000. Then every loaded
 * mod folder is searched for a plain-text list of item names. Those names are deduplicated,
 * sorted, and given ids from a hash of the name, starting at 5000. The number of entries added is
 * logged at the end.
 */
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Linq;

// Patches to add new custom armor set cosmetics to the game - Start

[HarmonyPatch(typeof(Equipment), "SetupCosmeticMapping")]
public static class ValrerenCosmeticsPatch {
    /// <summary>
    /// Harmony finds this postfix by its name and runs it after the game's SetupCosmeticMapping, so
    /// the game's own entries already exist when these are added.
    /// </summary>
    private static void Postfix(Equipment __instance) {
        // Taken before any additions; the log at the end compares against it.
        int initialCount = Equipment.CosmeticMappingIDString.Count;

        // HATS & GEAR
        Equipment.AddCosmeticMapping(449, "armorChristmasHatsValrerenCCSantaPrimitive");
        // The fixed ids in this method are grouped into contiguous runs with gaps between them:
        // 449 to 519, 550 to 569, 600 to 619, 625 to 632, 650 to 753, 800 to 819, 830 to 849, 860
        // to 875, 900 to 943 and 950 to 973, for 347 calls in all. Every fixed id is below 5000,
        // the lowest id the hashed lookup in GetStableId can return, so the two groups of ids
        // never overlap.
        Equipment.AddCosmeticMapping(450, "armorChristmasHatsValrerenCCSantaRed");
        Equipment.AddCosmeticMapping(451, "armorChristmasHatsValrerenCCSantaGreen");
        Equipment.AddCosmeticMapping(452, "armorChristmasHatsValrerenCCSantaPurple");
        Equipment.AddCosmeticMapping(453, "armorChristmasHatsValrerenCCSantaYellow");
        Equipment.AddCosmeticMapping(454, "armorChristmasHatsValrerenCCSantaOrange");
        Equipment.AddCosmeticMapping(455, "armorChristmasHatsValrerenCCSantaPink");
        Equipment.AddCosmeticMapping(456, "armorChristmasHatsValrerenCCReindeerEars");
        Equipment.AddCosmeticMapping(457, "armorChristmasHatsValrerenCCReindeerEarsPink");
        // A single piece with no matching gloves, boots or helmet; the run keeps going without
        // leaving a gap for it.
        Equipment.AddCosmeticMapping(458, "armorBikerOutfit_M_hells");
        Equipment.AddCosmeticMapping(459, "armorLadyHunkHelmet_Named");
        Equipment.AddCosmeticMapping(460, "armorLadyHunkHelmet");
        Equipment.AddCosmeticMapping(461, "armorLadyHunkOutfit");
        Equipment.AddCosmeticMapping(462, "armorLadyHunkGloves");
        Equipment.AddCosmeticMapping(463, "armorLadyHunkBoots");
        Equipment.AddCosmeticMapping(464, "armorBunnyBondHelmet");
        Equipment.AddCosmeticMapping(465, "armorBunnyBondOutfit");
        Equipment.AddCosmeticMapping(466, "armorBunnyBondGloves");
        Equipment.AddCosmeticMapping(467, "armorBunnyBondBoots");
        Equipment.AddCosmeticMapping(468, "armorDekuDangoHelmet");
        Equipment.AddCosmeticMapping(469, "armorDekuDangoOutfit");
        Equipment.AddCosmeticMapping(470, "armorDekuDangoGloves");
        Equipment.AddCosmeticMapping(471, "armorDekuDangoBoots");
        Equipment.AddCosmeticMapping(472, "armorSinisterSuitHelmet");
        Equipment.AddCosmeticMapping(473, "armorSinisterSuitOutfit");
        Equipment.AddCosmeticMapping(474, "armorSinisterSuitGloves");
        Equipment.AddCosmeticMapping(475, "armorSinisterSuitBoots");
        Equipment.AddCosmeticMapping(476, "armorSinisterScientistHelmet");
        Equipment.AddCosmeticMapping(477, "armorSinisterScientistOutfit");
        Equipment.AddCosmeticMapping(478, "armorSinisterScientistGloves");
        Equipment.AddCosmeticMapping(479, "armorSinisterScientistBoots");
        Equipment.AddCosmeticMapping(480, "armorSinisterTacticalHelmet");
        Equipment.AddCosmeticMapping(481, "armorSinisterTacticalOutfit");
        Equipment.AddCosmeticMapping(482, "armorSinisterTacticalGloves");
        Equipment.AddCosmeticMapping(483, "armorSinisterTacticalBoots");
        Equipment.AddCosmeticMapping(484, "armorSinisterHazmatHelmet");
        Equipment.AddCosmeticMapping(485, "armorSinisterHazmatOutfit");
        Equipment.AddCosmeticMapping(486, "armorSinisterHazmatGloves");
        Equipment.AddCosmeticMapping(487, "armorSinisterHazmatBoots");
        Equipment.AddCosmeticMapping(488, "armorTemLightHelmet");
        Equipment.AddCosmeticMapping(489, "armorTemLightOutfit");
        Equipment.AddCosmeticMapping(490, "armorTemLightGloves");
        Equipment.AddCosmeticMapping(491, "armorTemLightBoots");
        Equipment.AddCosmeticMapping(492, "armorTemMediumHelmet");
        Equipment.AddCosmeticMapping(493, "armorTemMediumOutfit");
        Equipment.AddCosmeticMapping(494, "armorTemMediumGloves");
        Equipment.AddCosmeticMapping(495, "armorTemMediumBoots");
        Equipment.AddCosmeticMapping(496, "armorTemHeavyHelmet");
        Equipment.AddCosmeticMapping(497, "armorTemHeavyOutfit");
        Equipment.AddCosmeticMapping(498, "armorTemHeavyGloves");
        Equipment.AddCosmeticMapping(499, "armorTemHeavyBoots");
        Equipment.AddCosmeticMapping(500, "armorFemaleClaireHelmet");
        Equipment.AddCosmeticMapping(501, "armorFemaleClaireOutfit");
        Equipment.AddCosmeticMapping(502, "armorFemaleClaireGloves");
        Equipment.AddCosmeticMapping(503, "armorFemaleClaireBoots");
        // Variant pieces get their own ids next to the base set; the set button matches pieces by
        // armor group, not by how close their ids are.
        Equipment.AddCosmeticMapping(504, "armorFemaleClaireHelmet_Barbie");
        Equipment.AddCosmeticMapping(505, "armorFemaleClaireOutfit_Barbie");
        Equipment.AddCosmeticMapping(506, "armorFemaleSnakeInFlowersHelmet_Hood");
        Equipment.AddCosmeticMapping(507, "armorFemaleSnakeInFlowersOutfit");
        Equipment.AddCosmeticMapping(508, "armorFemaleSnakeInFlowersGloves");
        Equipment.AddCosmeticMapping(509, "armorFemaleSnakeInFlowersBoots");
        Equipment.AddCosmeticMapping(510, "armorFemaleSnakeInFlowersHelmet_Necklace");
        Equipment.AddCosmeticMapping(511, "armorFemaleSnakeInFlowersOutfit_NT");
        Equipment.AddCosmeticMapping(512, "armorFemaleJillHelmet");
        Equipment.AddCosmeticMapping(513, "armorFemaleJillOutfit");
        Equipment.AddCosmeticMapping(514, "armorFemaleJillGloves");
        Equipment.AddCosmeticMapping(515, "armorFemaleJillBoots");
        Equipment.AddCosmeticMapping(516, "armorFemaleBladeHelmet");
        Equipment.AddCosmeticMapping(517, "armorFemaleBladeOutfit");
        Equipment.AddCosmeticMapping(518, "armorFemaleBladeGloves");
        Equipment.AddCosmeticMapping(519, "armorFemaleBladeBoots");
        // The ids jump from 519 to 550, leaving 520 to 549 unused by this method.
        Equipment.AddCosmeticMapping(550, "armorTheHitmanHelmet");
        Equipment.AddCosmeticMapping(551, "armorTheHitmanOutfit");
        Equipment.AddCosmeticMapping(552, "armorTheHitmanGloves");
        Equipment.AddCosmeticMapping(553, "armorTheHitmanBoots");
        Equipment.AddCosmeticMapping(554, "armorTheMotorgangHelmet");
        Equipment.AddCosmeticMapping(555, "armorTheMotorgangOutfit");
        Equipment.AddCosmeticMapping(556, "armorTheMotorgangGloves");
        Equipment.AddCosmeticMapping(557, "armorTheMotorgangBoots");
        Equipment.AddCosmeticMapping(558, "armorTheTactiCoolHelmet");
        Equipment.AddCosmeticMapping(559, "armorTheTactiCoolOutfit");
        Equipment.AddCosmeticMapping(560, "armorTheTactiCoolGloves");
        Equipment.AddCosmeticMapping(561, "armorTheTactiCoolBoots");
        Equipment.AddCosmeticMapping(562, "armorTheGeekHelmet_White");
        Equipment.AddCosmeticMapping(563, "armorTheGeekOutfit_White");
        Equipment.AddCosmeticMapping(564, "armorTheGeekGloves_White");
        Equipment.AddCosmeticMapping(565, "armorTheGeekBoots_White");
        Equipment.AddCosmeticMapping(566, "armorTheGeekHelmet_Yellow");
        Equipment.AddCosmeticMapping(567, "armorTheGeekOutfit_Yellow");
        Equipment.AddCosmeticMapping(568, "armorTheGeekGloves_Yellow");
        Equipment.AddCosmeticMapping(569, "armorTheGeekBoots_Yellow");
        // A new run starts at 600 and covers five sets of four pieces, up to 619.
        Equipment.AddCosmeticMapping(600, "armorUnisexJenHelmet");
        Equipment.AddCosmeticMapping(601, "armorUnisexJenOutfit");
        Equipment.AddCosmeticMapping(602, "armorUnisexJenGloves");
        Equipment.AddCosmeticMapping(603, "armorUnisexJenBoots");
        Equipment.AddCosmeticMapping(604, "armorUnisexRektHelmet");
        Equipment.AddCosmeticMapping(605, "armorUnisexRektOutfit");
        Equipment.AddCosmeticMapping(606, "armorUnisexRektGloves");
        Equipment.AddCosmeticMapping(607, "armorUnisexRektBoots");
        Equipment.AddCosmeticMapping(608, "armorUnisexBobHelmet");
        Equipment.AddCosmeticMapping(609, "armorUnisexBobOutfit");
        Equipment.AddCosmeticMapping(610, "armorUnisexBobGloves");
        Equipment.AddCosmeticMapping(611, "armorUnisexBobBoots");
        Equipment.AddCosmeticMapping(612, "armorUnisexHughHelmet");
        Equipment.AddCosmeticMapping(613, "armorUnisexHughOutfit");
        Equipment.AddCosmeticMapping(614, "armorUnisexHughGloves");
        Equipment.AddCosmeticMapping(615, "armorUnisexHughBoots");
        Equipment.AddCosmeticMapping(616, "armorUnisexJoelHelmet");
        Equipment.AddCosmeticMapping(617, "armorUnisexJoelOutfit");
        Equipment.AddCosmeticMapping(618, "armorUnisexJoelGloves");
        Equipment.AddCosmeticMapping(619, "armorUnisexJoelBoots");
        // Ids 625 to 632 hold two four-piece sets, one after the other.
        Equipment.AddCosmeticMapping(625, "armorWinterHelmet_ww_male");
        Equipment.AddCosmeticMapping(626, "armorWinterOutfit_ww_male");
        Equipment.AddCosmeticMapping(627, "armorWinterGloves_ww_male");
        Equipment.AddCosmeticMapping(628, "armorWinterBoots_ww_male");
        Equipment.AddCosmeticMapping(629, "armorWinterHelmet_ww_female");
        Equipment.AddCosmeticMapping(630, "armorWinterOutfit_ww_female");
        Equipment.AddCosmeticMapping(631, "armorWinterGloves_ww_female");
        Equipment.AddCosmeticMapping(632, "armorWinterBoots_ww_female");
        // From 650 to 753 the ids run without a gap. Most sets here have head, body, gloves and
        // boots, but some have only one or two pieces (674, 683, 700 and 701, 706).
        Equipment.AddCosmeticMapping(650, "HW_full_bandit_female_head");
        Equipment.AddCosmeticMapping(651, "HW_full_bandit_female_body");
        Equipment.AddCosmeticMapping(652, "HW_full_bandit_female_gloves");
        Equipment.AddCosmeticMapping(653, "HW_full_bandit_female_boots");
        Equipment.AddCosmeticMapping(654, "HW_full_voodoo_male_head");
        Equipment.AddCosmeticMapping(655, "HW_full_voodoo_male_body");
        Equipment.AddCosmeticMapping(656, "HW_full_voodoo_male_gloves");
        Equipment.AddCosmeticMapping(657, "HW_full_voodoo_male_boots");
        Equipment.AddCosmeticMapping(658, "HW_full_catrina_female_head");
        Equipment.AddCosmeticMapping(659, "HW_full_catrina_female_body");
        Equipment.AddCosmeticMapping(660, "HW_full_catrina_female_gloves");
        Equipment.AddCosmeticMapping(661, "HW_full_catrina_female_boots");
        Equipment.AddCosmeticMapping(662, "HW_full_skeleton_suit_male_head");
        Equipment.AddCosmeticMapping(663, "HW_full_skeleton_suit_male_body");
        Equipment.AddCosmeticMapping(664, "HW_full_skeleton_suit_male_gloves");
        Equipment.AddCosmeticMapping(665, "HW_full_skeleton_suit_male_boots");
        Equipment.AddCosmeticMapping(666, "HW_full_cowboy_head");
        Equipment.AddCosmeticMapping(667, "HW_full_cowboy_body");
        Equipment.AddCosmeticMapping(668, "HW_full_cowboy_gloves");
        Equipment.AddCosmeticMapping(669, "HW_full_cowboy_boots");
        Equipment.AddCosmeticMapping(670, "HW_full_DarkCowboy_head");
        Equipment.AddCosmeticMapping(671, "HW_full_DarkCowboy_body");
        Equipment.AddCosmeticMapping(672, "HW_full_DarkCowboy_gloves");
        Equipment.AddCosmeticMapping(673, "HW_full_DarkCowboy_boots");
        Equipment.AddCosmeticMapping(674, "HW_full_MuddyCowboy_body");
        Equipment.AddCosmeticMapping(675, "HW_full_cowgirl_head");
        Equipment.AddCosmeticMapping(676, "HW_full_cowgirl_body");
        Equipment.AddCosmeticMapping(677, "HW_full_cowgirl_gloves");
        Equipment.AddCosmeticMapping(678, "HW_full_cowgirl_boots");
        Equipment.AddCosmeticMapping(679, "HW_full_cowgirlCalamity_head");
        Equipment.AddCosmeticMapping(680, "HW_full_cowgirlCalamity_body");
        Equipment.AddCosmeticMapping(681, "HW_full_cowgirlCalamity_gloves");
        Equipment.AddCosmeticMapping(682, "HW_full_cowgirlCalamity_boots");
        Equipment.AddCosmeticMapping(683, "HW_full_cowgirlPearl_body");
        Equipment.AddCosmeticMapping(684, "HW_full_manhattan_head");
        Equipment.AddCosmeticMapping(685, "HW_full_manhattan_body");
        Equipment.AddCosmeticMapping(686, "HW_full_manhattan_gloves");
        Equipment.AddCosmeticMapping(687, "HW_full_manhattan_boots");
        Equipment.AddCosmeticMapping(688, "HW_full_knight_head");
        Equipment.AddCosmeticMapping(689, "HW_full_knight");
        Equipment.AddCosmeticMapping(690, "HW_full_knight_gloves");
        Equipment.AddCosmeticMapping(691, "HW_full_knight_boots");
        Equipment.AddCosmeticMapping(692, "HW_full_skeleton_head");
        Equipment.AddCosmeticMapping(693, "HW_full_skeleton_body");
        Equipment.AddCosmeticMapping(694, "HW_full_skeleton_gloves");
        Equipment.AddCosmeticMapping(695, "HW_full_skeleton_boots");
        Equipment.AddCosmeticMapping(696, "HW_full_spiderman_head");
        Equipment.AddCosmeticMapping(697, "HW_full_spiderman_body");
        Equipment.AddCosmeticMapping(698, "HW_full_spiderman_gloves");
        Equipment.AddCosmeticMapping(699, "HW_full_spiderman_boots");
        Equipment.AddCosmeticMapping(700, "HW_full_hansolo_body");
        Equipment.AddCosmeticMapping(701, "HW_full_hansolo_boots");
        Equipment.AddCosmeticMapping(702, "HW_Full_witch_hat");
        Equipment.AddCosmeticMapping(703, "HW_full_witch_body");
        Equipment.AddCosmeticMapping(704, "HW_full_witch_gloves");
        Equipment.AddCosmeticMapping(705, "HW_full_witch_boots");
        Equipment.AddCosmeticMapping(706, "HW_full_Witch_body_NoStockings");
        Equipment.AddCosmeticMapping(707, "HW_Full_FireWitch_hat");
        Equipment.AddCosmeticMapping(708, "HW_Full_FireWitch_body");
        Equipment.AddCosmeticMapping(709, "HW_Full_FireWitch_gloves");
        Equipment.AddCosmeticMapping(710, "HW_Full_FireWitch_boots");
        Equipment.AddCosmeticMapping(711, "HW_full_clone_head");
        Equipment.AddCosmeticMapping(712, "HW_full_clone_body");
        Equipment.AddCosmeticMapping(713, "HW_full_clone_gloves");
        Equipment.AddCosmeticMapping(714, "HW_full_clone_boots");
        // From 715 to 753 each id is a single headpiece (a mask, hat or helmet) rather than part
        // of a four-piece set.
        Equipment.AddCosmeticMapping(715, "HW_mask_mario_cursed");
        Equipment.AddCosmeticMapping(716, "HW_mask_mario");
        Equipment.AddCosmeticMapping(717, "HW_mask_nosferatu");
        Equipment.AddCosmeticMapping(718, "HW_mask_catrina_witch");
        Equipment.AddCosmeticMapping(719, "HW_mask_splicer");
        Equipment.AddCosmeticMapping(720, "HW_mask_daredevil_female");
        Equipment.AddCosmeticMapping(721, "HW_mask_daredevil_male");
        Equipment.AddCosmeticMapping(722, "HW_mask_deadpool");
        Equipment.AddCosmeticMapping(723, "HW_mask_demon");
        Equipment.AddCosmeticMapping(724, "HW_mask_ghost_female");
        Equipment.AddCosmeticMapping(725, "HW_mask_pogo");
        Equipment.AddCosmeticMapping(726, "HW_mask_vendetta_male");
        Equipment.AddCosmeticMapping(727, "HW_mask_vendetta_female");
        Equipment.AddCosmeticMapping(728, "HW_mask_eye");
        Equipment.AddCosmeticMapping(729, "HW_mask_jason_male");
        Equipment.AddCosmeticMapping(730, "HW_mask_jason_female");
        Equipment.AddCosmeticMapping(731, "HW_mask_burnt");
        Equipment.AddCosmeticMapping(732, "HW_mask_dragon_priest_female");
        Equipment.AddCosmeticMapping(733, "HW_mask_dragon_priest_male");
        Equipment.AddCosmeticMapping(734, "HW_mask_lovedeathrobots");
        Equipment.AddCosmeticMapping(735, "HW_mask_snowman");
        Equipment.AddCosmeticMapping(736, "HW_mask_cat");
        Equipment.AddCosmeticMapping(737, "HW_mask_otter");
        Equipment.AddCosmeticMapping(738, "HW_mask_metal");
        Equipment.AddCosmeticMapping(739, "HW_mask_plague");
        Equipment.AddCosmeticMapping(740, "HW_mask_plague_NoHat");
        Equipment.AddCosmeticMapping(741, "HW_mask_rekt");
        Equipment.AddCosmeticMapping(742, "HW_SkullMask");
        Equipment.AddCosmeticMapping(743, "HW_PumpkinMask");
        Equipment.AddCosmeticMapping(744, "HW_hat_voodoo");
        Equipment.AddCosmeticMapping(745, "HW_hat_wizard");
        Equipment.AddCosmeticMapping(746, "HW_hat_horns_wings");
        Equipment.AddCosmeticMapping(747, "HW_hat_pirate");
        Equipment.AddCosmeticMapping(748, "HW_helmet_spartan");
        Equipment.AddCosmeticMapping(749, "HW_helmet_dredd");
        Equipment.AddCosmeticMapping(750, "HW_helmet_mando");
        Equipment.AddCosmeticMapping(751, "HW_M1_Helmet_ColGarnolia");
        Equipment.AddCosmeticMapping(752, "HW_M1_Helmet_LtValreren");
        Equipment.AddCosmeticMapping(753, "HW_HellowKittyHelmet");

        // FIRM'S FASHION FORUM
        Equipment.AddCosmeticMapping(800, "armorFemaleCoyoteHelmet");
        // From 800 on, each run has four pieces per set in helmet, outfit, gloves, boots order, so
        // 800 to 803 is one set and 804 to 807 the next.
        Equipment.AddCosmeticMapping(801, "armorFemaleCoyoteOutfit");
        Equipment.AddCosmeticMapping(802, "armorFemaleCoyoteGloves");
        Equipment.AddCosmeticMapping(803, "armorFemaleCoyoteBoots");
        Equipment.AddCosmeticMapping(804, "armorFemaleAnnikaHelmet");
        Equipment.AddCosmeticMapping(805, "armorFemaleAnnikaOutfit");
        Equipment.AddCosmeticMapping(806, "armorFemaleAnnikaGloves");
        Equipment.AddCosmeticMapping(807, "armorFemaleAnnikaBoots");
        Equipment.AddCosmeticMapping(808, "armorFemaleJennerHelmet_V1");
        Equipment.AddCosmeticMapping(809, "armorFemaleJennerOutfit_V1");
        Equipment.AddCosmeticMapping(810, "armorFemaleJennerGloves_V1");
        Equipment.AddCosmeticMapping(811, "armorFemaleJennerBoots_V1");
        Equipment.AddCosmeticMapping(812, "armorFemaleJennerHelmet_V2");
        Equipment.AddCosmeticMapping(813, "armorFemaleJennerOutfit_V2");
        Equipment.AddCosmeticMapping(814, "armorFemaleJennerGloves_V2");
        Equipment.AddCosmeticMapping(815, "armorFemaleJennerBoots_V2");
        Equipment.AddCosmeticMapping(816, "armorFemaleAngieHelmet");
        Equipment.AddCosmeticMapping(817, "armorFemaleAngieOutfit");
        Equipment.AddCosmeticMapping(818, "armorFemaleAngieGloves");
        Equipment.AddCosmeticMapping(819, "armorFemaleAngieBoots");

        // BIOHAZARD HIVE
        Equipment.AddCosmeticMapping(830, "armorFemaleAdaWongHelmet");
        // The run from 830 to 849 holds five four-piece sets.
        Equipment.AddCosmeticMapping(831, "armorFemaleAdaWongOutfit");
        Equipment.AddCosmeticMapping(832, "armorFemaleAdaWongGloves");
        Equipment.AddCosmeticMapping(833, "armorFemaleAdaWongBoots");
        Equipment.AddCosmeticMapping(834, "armorFemaleJillValentineHelmet");
        Equipment.AddCosmeticMapping(835, "armorFemaleJillValentineOutfit");
        Equipment.AddCosmeticMapping(836, "armorFemaleJillValentineGloves");
        Equipment.AddCosmeticMapping(837, "armorFemaleJillValentineBoots");
        Equipment.AddCosmeticMapping(838, "armorUnisexLeonKennedyHelmet");
        Equipment.AddCosmeticMapping(839, "armorUnisexLeonKennedyOutfit");
        Equipment.AddCosmeticMapping(840, "armorUnisexLeonKennedyGloves");
        Equipment.AddCosmeticMapping(841, "armorUnisexLeonKennedyBoots");
        Equipment.AddCosmeticMapping(842, "armorFemaleClaireRedfieldHelmet");
        Equipment.AddCosmeticMapping(843, "armorFemaleClaireRedfieldOutfit");
        Equipment.AddCosmeticMapping(844, "armorFemaleClaireRedfieldGloves");
        Equipment.AddCosmeticMapping(845, "armorFemaleClaireRedfieldBoots");
        Equipment.AddCosmeticMapping(846, "armorUnisexChrisRedfieldHelmet");
        Equipment.AddCosmeticMapping(847, "armorUnisexChrisRedfieldOutfit");
        Equipment.AddCosmeticMapping(848, "armorUnisexChrisRedfieldGloves");
        Equipment.AddCosmeticMapping(849, "armorUnisexChrisRedfieldBoots");

        // PHANTOM WALKER
        Equipment.AddCosmeticMapping(860, "armorUnisexDarylTWDHelmet");
        // The run from 860 to 875 holds four four-piece sets.
        Equipment.AddCosmeticMapping(861, "armorUnisexDarylTWDOutfit");
        Equipment.AddCosmeticMapping(862, "armorUnisexDarylTWDGloves");
        Equipment.AddCosmeticMapping(863, "armorUnisexDarylTWDBoots");
        Equipment.AddCosmeticMapping(864, "armorUnisexMichonneTWDHelmet");
        Equipment.AddCosmeticMapping(865, "armorUnisexMichonneTWDOutfit");
        Equipment.AddCosmeticMapping(866, "armorUnisexMichonneTWDGloves");
        Equipment.AddCosmeticMapping(867, "armorUnisexMichonneTWDBoots");
        Equipment.AddCosmeticMapping(868, "armorUnisexRickTWDHelmet");
        Equipment.AddCosmeticMapping(869, "armorUnisexRickTWDOutfit");
        Equipment.AddCosmeticMapping(870, "armorUnisexRickTWDGloves");
        Equipment.AddCosmeticMapping(871, "armorUnisexRickTWDBoots");
        Equipment.AddCosmeticMapping(872, "armorUnisexNeganTWDHelmet");
        Equipment.AddCosmeticMapping(873, "armorUnisexNeganTWDOutfit");
        Equipment.AddCosmeticMapping(874, "armorUnisexNeganTWDGloves");
        Equipment.AddCosmeticMapping(875, "armorUnisexNeganTWDBoots");

        // NIGHTMARE'S NOVELTIES
        Equipment.AddCosmeticMapping(900, "armorFemaleBadCopHelmet");
        // The run from 900 to 943 holds eleven four-piece sets with no gaps.
        Equipment.AddCosmeticMapping(901, "armorFemaleBadCopOutfit");
        Equipment.AddCosmeticMapping(902, "armorFemaleBadCopGloves");
        Equipment.AddCosmeticMapping(903, "armorFemaleBadCopBoots");
        Equipment.AddCosmeticMapping(904, "armorFemaleSexySheriffHelmet");
        Equipment.AddCosmeticMapping(905, "armorFemaleSexySheriffOutfit");
        Equipment.AddCosmeticMapping(906, "armorFemaleSexySheriffGloves");
        Equipment.AddCosmeticMapping(907, "armorFemaleSexySheriffBoots");
        Equipment.AddCosmeticMapping(908, "armorMaleMachoManHelmet");
        Equipment.AddCosmeticMapping(909, "armorMaleMachoManOutfit");
        Equipment.AddCosmeticMapping(910, "armorMaleMachoManGloves");
        Equipment.AddCosmeticMapping(911, "armorMaleMachoManBoots");
        Equipment.AddCosmeticMapping(912, "armorFemaleWitchBlueHelmet");
        Equipment.AddCosmeticMapping(913, "armorFemaleWitchBlueOutfit");
        Equipment.AddCosmeticMapping(914, "armorFemaleWitchBlueGloves");
        Equipment.AddCosmeticMapping(915, "armorFemaleWitchBlueBoots");
        Equipment.AddCosmeticMapping(916, "armorFemaleWitchGreenHelmet");
        Equipment.AddCosmeticMapping(917, "armorFemaleWitchGreenOutfit");
        Equipment.AddCosmeticMapping(918, "armorFemaleWitchGreenGloves");
        Equipment.AddCosmeticMapping(919, "armorFemaleWitchGreenBoots");
        Equipment.AddCosmeticMapping(920, "armorFemaleWitchPurpleHelmet");
        Equipment.AddCosmeticMapping(921, "armorFemaleWitchPurpleOutfit");
        Equipment.AddCosmeticMapping(922, "armorFemaleWitchPurpleGloves");
        Equipment.AddCosmeticMapping(923, "armorFemaleWitchPurpleBoots");
        Equipment.AddCosmeticMapping(924, "armorFemaleWitchRedHelmet");
        Equipment.AddCosmeticMapping(925, "armorFemaleWitchRedOutfit");
        Equipment.AddCosmeticMapping(926, "armorFemaleWitchRedGloves");
        Equipment.AddCosmeticMapping(927, "armorFemaleWitchRedBoots");
        Equipment.AddCosmeticMapping(928, "armorFemaleBunnyBlackHelmet");
        Equipment.AddCosmeticMapping(929, "armorFemaleBunnyBlackOutfit");
        Equipment.AddCosmeticMapping(930, "armorFemaleBunnyBlackGloves");
        Equipment.AddCosmeticMapping(931, "armorFemaleBunnyBlackBoots");
        Equipment.AddCosmeticMapping(932, "armorFemaleBunnyGoldHelmet");
        Equipment.AddCosmeticMapping(933, "armorFemaleBunnyGoldOutfit");
        Equipment.AddCosmeticMapping(934, "armorFemaleBunnyGoldGloves");
        Equipment.AddCosmeticMapping(935, "armorFemaleBunnyGoldBoots");
        Equipment.AddCosmeticMapping(936, "armorFemaleBunnyWhiteHelmet");
        Equipment.AddCosmeticMapping(937, "armorFemaleBunnyWhiteOutfit");
        Equipment.AddCosmeticMapping(938, "armorFemaleBunnyWhiteGloves");
        Equipment.AddCosmeticMapping(939, "armorFemaleBunnyWhiteBoots");
        Equipment.AddCosmeticMapping(940, "armorFemaleBunnyRedHelmet");
        Equipment.AddCosmeticMapping(941, "armorFemaleBunnyRedOutfit");
        Equipment.AddCosmeticMapping(942, "armorFemaleBunnyRedGloves");
        Equipment.AddCosmeticMapping(943, "armorFemaleBunnyRedBoots");

        // Bethesdonnas';
        Equipment.AddCosmeticMapping(950, "armorUnisexVaultFOHelmet");
        // The run from 950 to 965 has four four-piece sets; 966 to 969 add outfit-only variants
        // and 970 to 973 a last full set.
        Equipment.AddCosmeticMapping(951, "armorUnisexVaultFOOutfit");
        Equipment.AddCosmeticMapping(952, "armorUnisexVaultFOGloves");
        Equipment.AddCosmeticMapping(953, "armorUnisexVaultFOBoots");
        Equipment.AddCosmeticMapping(954, "armorUnisexNCRRangerFOHelmet");
        Equipment.AddCosmeticMapping(955, "armorUnisexNCRRangerFOOutfit");
        Equipment.AddCosmeticMapping(956, "armorUnisexNCRRangerFOGloves");
        Equipment.AddCosmeticMapping(957, "armorUnisexNCRRangerFOBoots");
        Equipment.AddCosmeticMapping(958, "armorUnisexNukaGirlFOHelmet");
        Equipment.AddCosmeticMapping(959, "armorUnisexNukaGirlFOOutfit");
        Equipment.AddCosmeticMapping(960, "armorUnisexNukaGirlFOGloves");
        Equipment.AddCosmeticMapping(961, "armorUnisexNukaGirlFOBoots");
        Equipment.AddCosmeticMapping(962, "armorUnisexPrestonFOHelmet");
        Equipment.AddCosmeticMapping(963, "armorUnisexPrestonFOOutfit");
        Equipment.AddCosmeticMapping(964, "armorUnisexPrestonFOGloves");
        Equipment.AddCosmeticMapping(965, "armorUnisexPrestonFOBoots");
        Equipment.AddCosmeticMapping(966, "armorUnisexNukaGirlFOOutfit_Cherry");
        Equipment.AddCosmeticMapping(967, "armorUnisexNukaGirlFOOutfit_Quantum");
        Equipment.AddCosmeticMapping(968, "armorUnisexPrestonFOOutfit_Navy");
        Equipment.AddCosmeticMapping(969, "armorUnisexPrestonFOOutfit_Green");
        Equipment.AddCosmeticMapping(970, "armorUnisexBOSFOHelmet");
        Equipment.AddCosmeticMapping(971, "armorUnisexBOSFOOutfit");
        Equipment.AddCosmeticMapping(972, "armorUnisexBOSFOGloves");
        Equipment.AddCosmeticMapping(973, "armorUnisexBOSFOBoots");

        // EXTERNAL LISTS - Only active if other loaded mods ship a cosmetics list
        LoadExternalCosmetics();

        // This is the table size after both the fixed block and the external lists have been
        // added.
        int addedCosmetics = Equipment.CosmeticMappingIDString.Count;
        // This counts how much the table grew, not how many calls were made. For example, with 100
        // entries before and 447 after, it logs 347.
        int newCosmeticsCount = addedCosmetics - initialCount;

        // This prints a magenta message to the in-game console.
        Debug.Log($"<color=#FF00FF>[Valreren CAS]: Total Custom Armor Cosmetics Loaded: {newCosmeticsCount}</color>");
    }

    /// <summary>
    /// Reads a list file from each loaded mod, gives each distinct name one owning mod, then
    /// registers the names in sorted order with ids derived from a hash of each name.
    /// </summary>
    public static void LoadExternalCosmetics() {
        // MAP: CosmeticName -> ModName
        Dictionary<string, string> uniqueDefinitions = new Dictionary<string, string>();

        // SORT MODS: This ensures alphabetical load order.
        List<Mod> loadedMods = ModManager.GetLoadedMods().OrderBy(m => m.Name).ToList();

        foreach (Mod mod in loadedMods) {
            // Every mod is checked for a list file under the same fixed name at the root of its
            // folder; mods without one are skipped.
            string filePath = Path.Combine(mod.Path, "Valreren_Cosmetic_Armor_System.txt");

            if (File.Exists(filePath)) {
                try {
                    // ReadAllLines reads the whole file before any line is looked at, so a read
                    // error skips that mod's file and adds nothing from it. The other mods are
                    // still processed.
                    string[] lines = File.ReadAllLines(filePath);
                    foreach (string line in lines) {
                        // Whitespace is trimmed from both ends of each line, so a name written
                        // with leading or trailing spaces matches the same name written without
                        // them.
                        string trimmedName = line.Trim();
                        // Blank lines and lines starting with '#' or '//' are ignored. Any other
                        // text on the line, including inline comments, becomes part of the name.
                        if (!string.IsNullOrWhiteSpace(trimmedName) && !trimmedName.StartsWith("#") && !trimmedName.StartsWith("//")) {

                            // Handle duplicates with priority
                            if (uniqueDefinitions.ContainsKey(trimmedName)) {
                                // Duplicates are resolved by which mod owns the name. Mods are
                                // visited in name order, so normally the first mod wins.
                                string existingModName = uniqueDefinitions[trimmedName];

                                // Define "VIP" Status (Priority)
                                bool thisModIsVIP = mod.Name.IndexOf("RensaTo", System.StringComparison.OrdinalIgnoreCase) >= 0;
                                bool existingModIsVIP = existingModName.IndexOf("RensaTo", System.StringComparison.OrdinalIgnoreCase) >= 0;

                                // If the incoming mod is VIP, and the existing one is NOT, we overwrite.
                                // This guarantees any "RensaTo" named mod always wins the claim.
                                if (thisModIsVIP && !existingModIsVIP) {
                                    // A priority mod takes over a name from a non-priority owner.
                                    // If two priority mods list the same name, the first one keeps
                                    // it. The owner only affects later duplicates and log text;
                                    // registration below uses the name alone.
                                    Debug.Log($"[Valreren CAS] <color=#FF00FF>VIP Override! Replacing '{trimmedName}' from '{existingModName}' with version from '{mod.Name}'.</color>");
                                    uniqueDefinitions[trimmedName] = mod.Name;
                                }
                                // Otherwise, ignore the duplicate (First Come First Served for non-VIPs is fine here)
                            } else {
                                // First mod to list a name claims it.
                                uniqueDefinitions.Add(trimmedName, mod.Name);
                            }
                        }
                    }
                } catch (System.Exception ex) {
                    Debug.LogError($"[Valreren CAS] <color=#FF00FF>Failed to read list from {mod.Name}: {ex.Message}</color>");
                }
            }
        }

        // Nothing is registered or changed when no mod supplies names.
        if (uniqueDefinitions.Count == 0) return;

        // SORTING
        List<string> sortedNames = new List<string>(uniqueDefinitions.Keys);
        // Sorting with the default comparer fixes the registration order, so when two names hash
        // to the same id the same one gets the lower id from run to run.
        sortedNames.Sort();

        // REGISTER
        foreach (string assetName in sortedNames) {
            // The id depends only on the name, so a name keeps the same id across sessions unless
            // a collision moves it.
            int stableId = GetStableId(assetName);

            // SAFETY LOOP: Collision Handling
            // If another entry already CLAIMED this ID,
            // we increment the ID until we find a hole.
            while (Equipment.CosmeticMappingIDString.ContainsKey(stableId))
            {
                // Probing goes up one id at a time until it finds a free slot. If 182670 is
                // already taken, the name gets 182671. This means adding a colliding name that
                // sorts earlier can shift a later name's id, and probing near the top of the range
                // can go past 499,999.
                stableId++;
            }

            // Registration follows the sorted order, so the names that come first claim the base
            // hash ids before the names after them.
            Equipment.AddCosmeticMapping(stableId, assetName);
        }
    }

    // HELPER: Pushes hashes into the 5000-499,999 range
    private static int GetStableId(string s) {
        // Starts at 5381, and for each character multiplies the running value by 33 (a shift by 5
        // plus the value itself) and adds the character's UTF-16 code. For "a" this gives 5381 *
        // 33 + 97 = 177670.
        int hash = 5381;
        // Long names overflow int; in C#'s default unchecked context the value wraps around, so
        // the hash can turn negative.
        foreach (char c in s) hash = ((hash << 5) + hash) + c;

        // Abs of the remainder makes the value non-negative (even for int.MinValue, whose own Abs
        // overflows), so the modulo gives 0 to 494,999 and the result lies from 5000 to 499,999.
        // For "a", 177670 % 495000 = 177670, so the id is 182670. For "ab", the hash is 177670 *
        // 33 + 98 = 5863208, which mod 495000 is 418208, giving id 423208.
        hash = System.Math.Abs(hash % 495000);

        // Modulo 495,000 + 5000 pushes everything into the Custom buffer zone.
        // It will NEVER be 1-100.
        // It will NEVER be the 500s.
        return 5000 + hash;
    }
}
// Patches to add new custom cosmetics to the game - End
