/*
 * Loads a fixed set of sound effects once through the content pipeline and plays them by name,
 * giving each play its own instance so the same effect can overlap itself. The constructor must
 * run before PlayCue, because every cue name is looked up in the dictionary it fills. PlayCue
 * reads the current effects volume from Program.CurrentMusic at play time. Live instances are kept
 * in creation order in a list capped at 14 entries, and the oldest is stopped when a new play
 * pushes the count over.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Abduction {
	/// <summary>
	/// Callers identify sounds by string key, so the valid cue names are exactly the keys added in
	/// the constructor.
	/// </summary>
	public class SoundBank {
		const float SOUND_PLAYED_TIME = 0.025f;
		
		/// <summary>
		/// Maps a cue name to its loaded effect; keys are case-sensitive because the dictionary
		/// uses the default string comparer.
		/// </summary>
		Dictionary<string, SoundEffect> sounds;
		/// <summary>
		/// Instances started by PlayCue, oldest first. Entries leave only when the cap in PlayCue
		/// evicts them, so sounds that have already finished still count toward the 14 until newer
		/// plays push them out.
		/// </summary>
		List<SoundEffectInstance> soundInstances;
			
		/// <summary>
		/// Loads every asset eagerly, so construction cost grows with the list and a missing asset
		/// makes ContentManager.Load throw here rather than at first play. The ContentManager's
		/// root must contain the Audio folder.
		/// </summary>
		public SoundBank(ContentManager content) {
			soundInstances = new List<SoundEffectInstance>();
			sounds         = new Dictionary<string, SoundEffect>();
			
			// Each key matches the asset name under Audio. Dictionary.Add throws on a repeated
			// key, so a new cue needs a name not already listed. The escaped backslash gives asset
			// paths relative to the content root.
			sounds.Add("Abducted",              content.Load<SoundEffect>("Audio\\Abducted"));
			sounds.Add("AlienFreedom",          content.Load<SoundEffect>("Audio\\AlienFreedom"));
			sounds.Add("AlienOuch",             content.Load<SoundEffect>("Audio\\AlienOuch"));
			sounds.Add("AlienPhoneHome",        content.Load<SoundEffect>("Audio\\AlienPhoneHome"));
			sounds.Add("AlienRoswellx",         content.Load<SoundEffect>("Audio\\AlienRoswellx"));
			sounds.Add("AlienSaveMe",           content.Load<SoundEffect>("Audio\\AlienSaveMe"));
			sounds.Add("AlienWeComeInPeace",    content.Load<SoundEffect>("Audio\\AlienWeComeInPeace"));
			sounds.Add("ArmyMenAlienScum",      content.Load<SoundEffect>("Audio\\ArmyMenAlienScum"));
			sounds.Add("ArmyMenAliensSuck",     content.Load<SoundEffect>("Audio\\ArmyMenAliensSuck"));
			sounds.Add("ArmyMenBest",           content.Load<SoundEffect>("Audio\\ArmyMenBest"));
			sounds.Add("ArmyMenKillYou",        content.Load<SoundEffect>("Audio\\ArmyMenKillYou"));
			sounds.Add("ArmyMenOuch",           content.Load<SoundEffect>("Audio\\ArmyMenOuch"));
			sounds.Add("ArmyMenPay",            content.Load<SoundEffect>("Audio\\ArmyMenPay"));
			sounds.Add("AwardmentComplete",     content.Load<SoundEffect>("Audio\\AwardmentComplete"));
			sounds.Add("BeepChime",             content.Load<SoundEffect>("Audio\\BeepChime"));
			sounds.Add("BigRock",               content.Load<SoundEffect>("Audio\\BigRock"));
			sounds.Add("Blip",                  content.Load<SoundEffect>("Audio\\Blip"));
			sounds.Add("CheerleaderHelp",       content.Load<SoundEffect>("Audio\\CheerleaderHelp"));
			sounds.Add("CheerleaderLeaveMeAlone",content.Load<SoundEffect>("Audio\\CheerleaderLeaveMeAlone"));
			sounds.Add("CheerleaderOhNo",       content.Load<SoundEffect>("Audio\\CheerleaderOhNo"));
			sounds.Add("CheerleaderScream",     content.Load<SoundEffect>("Audio\\CheerleaderScream"));
			sounds.Add("Chicken",               content.Load<SoundEffect>("Audio\\Chicken"));
			sounds.Add("Chime",                 content.Load<SoundEffect>("Audio\\Chime"));
			sounds.Add("CrateExplode",          content.Load<SoundEffect>("Audio\\CrateExplode"));
			sounds.Add("DeepGunShot",           content.Load<SoundEffect>("Audio\\DeepGunShot"));
			sounds.Add("Descending",            content.Load<SoundEffect>("Audio\\Descending"));
			sounds.Add("FarmerComeUpThere",     content.Load<SoundEffect>("Audio\\FarmerComeUpThere"));
			sounds.Add("FarmerMars",            content.Load<SoundEffect>("Audio\\FarmerMars"));
			sounds.Add("FarmerMyLiver",         content.Load<SoundEffect>("Audio\\FarmerMyLiver"));
			sounds.Add("FarmerOhNo",            content.Load<SoundEffect>("Audio\\FarmerOhNo"));
			sounds.Add("FarmerOuch",            content.Load<SoundEffect>("Audio\\FarmerOuch"));
			sounds.Add("FarmerPutMeDown",       content.Load<SoundEffect>("Audio\\FarmerPutMeDown"));
			sounds.Add("FarmerThisCantBeGood",  content.Load<SoundEffect>("Audio\\FarmerThisCantBeGood"));
			sounds.Add("FarmerWhyMe",           content.Load<SoundEffect>("Audio\\FarmerWhyMe"));
			sounds.Add("FarmerYeeHaw",          content.Load<SoundEffect>("Audio\\FarmerYeeHaw"));
			sounds.Add("Fireball",              content.Load<SoundEffect>("Audio\\Fireball"));
			sounds.Add("FlashBombDrop",         content.Load<SoundEffect>("Audio\\FlashBombDrop"));
			sounds.Add("FlashBombExplode",      content.Load<SoundEffect>("Audio\\FlashBombExplode"));
			sounds.Add("GameOverBlip",          content.Load<SoundEffect>("Audio\\GameOverBlip"));
			sounds.Add("Helicopter1",           content.Load<SoundEffect>("Audio\\Helicopter1"));
			sounds.Add("ItemSelected",          content.Load<SoundEffect>("Audio\\ItemSelected"));
			sounds.Add("JockKillMe",            content.Load<SoundEffect>("Audio\\JockKillMe"));
			sounds.Add("JockKnockItOff",        content.Load<SoundEffect>("Audio\\JockKnockItOff"));
			sounds.Add("JockLookingForAFight",  content.Load<SoundEffect>("Audio\\JockLookingForAFight"));
			sounds.Add("JockNotCoolBro",        content.Load<SoundEffect>("Audio\\JockNotCoolBro"));
			sounds.Add("JockOuch",              content.Load<SoundEffect>("Audio\\JockOuch"));
			sounds.Add("JockPutMeDown",         content.Load<SoundEffect>("Audio\\JockPutMeDown"));
			sounds.Add("KegExplode",            content.Load<SoundEffect>("Audio\\KegExplode"));
			sounds.Add("LittleSplat",           content.Load<SoundEffect>("Audio\\LittleSplat"));
			sounds.Add("MascotHurt",            content.Load<SoundEffect>("Audio\\MascotHurt"));
			sounds.Add("MascotPickedUp",        content.Load<SoundEffect>("Audio\\MascotPickedUp"));
			sounds.Add("MenuClick",             content.Load<SoundEffect>("Audio\\MenuClick"));
			sounds.Add("MetalHit",              content.Load<SoundEffect>("Audio\\MetalHit"));
			sounds.Add("Moo",                   content.Load<SoundEffect>("Audio\\Moo"));
			// Variants such as MooOld and WhooshOLD are separate keys with their own assets, and
			// they play only when PlayCue is given that exact name.
			sounds.Add("MooOld",                content.Load<SoundEffect>("Audio\\MooOld"));
			sounds.Add("NastyBuzzer",           content.Load<SoundEffect>("Audio\\NastyBuzzer"));
			sounds.Add("NewLife",               content.Load<SoundEffect>("Audio\\NewLife"));
			sounds.Add("NewMessage",            content.Load<SoundEffect>("Audio\\NewMessage"));
			sounds.Add("Ouch",                  content.Load<SoundEffect>("Audio\\Ouch"));
			sounds.Add("PoliceBest",            content.Load<SoundEffect>("Audio\\PoliceBest"));
			sounds.Add("PoliceIAmTheLaw",       content.Load<SoundEffect>("Audio\\PoliceIAmTheLaw"));
			sounds.Add("PoliceKillYou",         content.Load<SoundEffect>("Audio\\PoliceKillYou"));
			sounds.Add("PoliceOuch",            content.Load<SoundEffect>("Audio\\PoliceOuch"));
			sounds.Add("PoliceRegretThis",      content.Load<SoundEffect>("Audio\\PoliceRegretThis"));
			sounds.Add("PoliceRespect",         content.Load<SoundEffect>("Audio\\PoliceRespect"));
			sounds.Add("Roswell",               content.Load<SoundEffect>("Audio\\Roswell"));
			sounds.Add("SmallGunShot",          content.Load<SoundEffect>("Audio\\SmallGunShot"));
			sounds.Add("SmallRock",             content.Load<SoundEffect>("Audio\\SmallRock"));
			sounds.Add("Splat",                 content.Load<SoundEffect>("Audio\\Splat"));
			sounds.Add("Sweet",                 content.Load<SoundEffect>("Audio\\Sweet"));
			sounds.Add("TankMoving",            content.Load<SoundEffect>("Audio\\TankMoving"));
			sounds.Add("TownLadyDontTouchMe",   content.Load<SoundEffect>("Audio\\TownLadyDontTouchMe"));
			sounds.Add("TownLadyGoAway",        content.Load<SoundEffect>("Audio\\TownLadyGoAway"));
			sounds.Add("TownLadyNoOneLovesYou", content.Load<SoundEffect>("Audio\\TownLadyNoOneLovesYou"));
			sounds.Add("TownLadyOuch",          content.Load<SoundEffect>("Audio\\TownLadyOuch"));
			sounds.Add("TownManIDontBelieve",   content.Load<SoundEffect>("Audio\\TownManIDontBelieve"));
			sounds.Add("TownManImTelling",      content.Load<SoundEffect>("Audio\\TownManImTelling"));
			sounds.Add("TownManIWetMySelf",     content.Load<SoundEffect>("Audio\\TownManIWetMySelf"));
			sounds.Add("TownManNoDie",          content.Load<SoundEffect>("Audio\\TownManNoDie"));
			sounds.Add("TownManOuch",           content.Load<SoundEffect>("Audio\\TownManOuch"));
			sounds.Add("TownManThatsNotCool",   content.Load<SoundEffect>("Audio\\TownManThatsNotCool"));
			sounds.Add("TownManWorstDayEver",   content.Load<SoundEffect>("Audio\\TownManWorstDayEver"));
			sounds.Add("UFOExplode",            content.Load<SoundEffect>("Audio\\UFOExplode"));
			sounds.Add("UFOHit",                content.Load<SoundEffect>("Audio\\UFOHit"));
			sounds.Add("UFOShield",             content.Load<SoundEffect>("Audio\\UFOShield"));
			sounds.Add("UFOTractorBeam",        content.Load<SoundEffect>("Audio\\UFOTractorBeam"));
			sounds.Add("WarpIn",                content.Load<SoundEffect>("Audio\\WarpIn"));
			sounds.Add("WayPointChime",         content.Load<SoundEffect>("Audio\\WayPointChime"));
			sounds.Add("Whoosh",                content.Load<SoundEffect>("Audio\\Whoosh"));
			sounds.Add("WhooshOLD",             content.Load<SoundEffect>("Audio\\WhooshOLD"));
			sounds.Add("WoodImpact",            content.Load<SoundEffect>("Audio\\WoodImpact"));
			// Woosh and Whoosh are distinct keys loading distinct assets, so callers must use the
			// exact spelling.
			sounds.Add("Woosh",                 content.Load<SoundEffect>("Audio\\Woosh"));
		}

		/// <summary>
		/// Plays the named effect as a fresh instance. An unknown cueName makes the dictionary
		/// indexer throw KeyNotFoundException before anything plays or is recorded.
		/// </summary>
		public void PlayCue(string cueName) {
			// CreateInstance, rather than SoundEffect.Play, returns an object that can be stopped
			// later, which the eviction below depends on.
			SoundEffectInstance thisSound = sounds[cueName].CreateInstance();
			// Volume is set before Play and read on every call, so a change to the effects level
			// applies to the next cue, not to ones already sounding.
			thisSound.Volume = Program.CurrentMusic.SoundEffectVolumeLevel;
			thisSound.Play();
			// Appending at the end keeps index 0 as the oldest surviving instance.
			soundInstances.Add(thisSound);
			
			// Block users from spamming sounds: keep at most 14 instances alive,
			// stopping the oldest one once the limit is exceeded.
			if (soundInstances.Count > 14) {
				// Example: with 14 entries, the 15th call raises the count to 15, stops entry 0
				// whether or not it is still audible, and removes it, leaving 14. Evicting one per
				// call is enough because each call adds exactly one.
				soundInstances[0].Stop();
				// Remove finds the first matching reference, which is index 0 itself, so this is
				// the same as removing at index 0.
				soundInstances.Remove(soundInstances[0]);
			}
		}
	}
}
