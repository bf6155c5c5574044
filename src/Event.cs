using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#if __ANDROID__
using Ouya.Console.Api;
#endif

namespace Abduction
{
    public class Event
    {
        public enum EventType
        {
            AbductFiveCows = 1, KillFiveFarmers = 2, FlyToBoxes = 3, PickUpObjects = 4, MoveObjects = 5,
            AbductMoreCows = 6, KillAllEnemies = 7, PickUpAliens = 8, KillBirds=9, TurboThroughShots=10,
            UseTurbo=11, Level1Complete=12, Level2Complete=13, Level3Complete=14, Level4Complete=15,
            PickupTruckAttack = 16, DestroyBeer = 17, AbductCheerleaders = 18, KillJocks = 19, DropRockHigh = 20,
            DropObjectOnFarmers = 21, KillMascot = 22, KillPolice = 23, BlockShots = 24, DoubleAbduction=25,
            StackBlocks=26, AbductTownspeople=27, DestroyHelicopter=28, KillSoldiers=29, RescueAliens=30,
            DestroyTurrents=31, DestroyBunker=32, FlashBomb=33, DestroyTank=34, TutorialComplete=35,
            PickUpRocks=36
        }

        private const int EVENT_POINTS = 500;
        private const float INITIAL_NEXT_EVENT_TIME = 1.0f;
        private SpriteFont EventText;

        public EventType CurrentEvent { get; set; }
        public bool EventComplete { get; set; }
        public int Sequence { get; set; }
        public string Message { get; set; }
        public string TrialMessage { get; set; }
        public float NextEventTimer { get; set; }
        public StringBuilder EventString { get; set; }
        public List<Rectangle> HighlightRectangles { get; set; }

        public Event(ContentManager contentManager, EventType initialEvent)
        {
            Message = string.Empty;
            EventComplete = false;
            EventText = contentManager.Load<SpriteFont>("Fonts\\EventText");
            CurrentEvent = initialEvent;
            Sequence = 1;
            HighlightRectangles = new List<Rectangle>();

            switch (CurrentEvent)
            {
                
                case EventType.AbductFiveCows:

                     Message += "Now it's time for the task we Aliens do best," + Environment.NewLine;
                     Message += "abducting earth creatures for our own amusement." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Lower your tractor beam. Hold your beam on a cow" + Environment.NewLine;
                     Message += "until it is pulled up to you. The cows will" + Environment.NewLine;
                     Message += "then be taken aboard when they reach your saucer." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Abduct five cows and then we'll move on to your " + Environment.NewLine;
                     Message += "next task.";
                     HighlightRectangles.Add(new Rectangle(470, 334, 213, 32));
                      
                     break;
                case EventType.AbductMoreCows:

                     Message += "Seems you've really angered some farmers by " + Environment.NewLine;
                     Message += "taking their cattle.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "Let's take some more, that will really tick" + Environment.NewLine;
                     Message += "them off. Abduct five more cows.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "Be careful of the farmer's gunfire... if they hit" + Environment.NewLine;
                     Message += "your saucer, you will temporarily lose power to" + Environment.NewLine;
                     Message += "your tractor beam.";
                     HighlightRectangles.Add(new Rectangle(587, 244, 293, 32));

                     break;
                case EventType.FlyToBoxes:

                     Message += "Normally I'd never allow the worst pilot in the " + Environment.NewLine;
                     Message += "galaxy to fly one of our top of the line flying" + Environment.NewLine;
                     Message += "saucers, but now that I'm married to your sister" + Environment.NewLine;
                     Message += "and you're family, I have to.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "Use the left analog stick to move your saucer in " + Environment.NewLine;
                     Message += "any direction. Fly into each of the glowing red " + Environment.NewLine;
                     Message += "areas on the map. They're a bit scattered, so you" + Environment.NewLine;
                     Message += "might have to search a little. When you have " + Environment.NewLine;
                     Message += "completed that task, I will have another for you.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "And be careful with that thing, it costs more " + Environment.NewLine;
                     Message += "Space Credits than you'll make in a lifetime!";
                     HighlightRectangles.Add(new Rectangle(642, 306, 386, 32));
                     HighlightRectangles.Add(new Rectangle(470, 336, 76, 32));
                      
                     break;
                case EventType.KillFiveFarmers:


                     Message += "Those farmers sure are annoying. Let's return the " + Environment.NewLine;
                     Message += "the favor by slaughtering several of them in a " + Environment.NewLine;
                     Message += "brutal display of alien superiority." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Pick up a farmer using your tractor beam. Notice " + Environment.NewLine;
                     Message += "how he stops shooting while in your grasp. That's" + Environment.NewLine;
                     Message += "because he'se too busy soiling himself in fear" + Environment.NewLine;
                     Message += "to keep attacking. Lift him high into the air, " + Environment.NewLine;
                     Message += "turn off your tractor beam, and watch him fall to" + Environment.NewLine;
                     Message += "his demise. Maniacal laughter afterward is optional." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "You may repeat this technique for five farmers or" + Environment.NewLine;
                     Message += "feel free to mix things up and drop hay on some instead." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Either way, make five go splat and we'll move on." + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(582, 456, 451, 32));
                      
                     break;
                case EventType.PickUpAliens:

                     Message += "Now that you have the hang of your tractor beam," + Environment.NewLine;
                     Message += "or as much a hang of a tractor beam one of such" + Environment.NewLine;
                     Message += "inferior intelect could have, let's rescue our " + Environment.NewLine;
                     Message += "alien friends from the moon." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "After all, aliens don't belong on the moon. Why" + Environment.NewLine;
                     Message += "are they here in the first place? It makes no sense" + Environment.NewLine;
                     Message += "at all! Quit pondering such trivial questions" + Environment.NewLine;
                     Message += "and just do your job." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(858, 186, 142, 32));
                     HighlightRectangles.Add(new Rectangle(470, 216, 156, 32));
                     break;
                  case EventType.PickUpRocks:

                     Message += "Now that you've proven to be just barely competent" + Environment.NewLine;
                     Message += "enough to fly a UFO, let's learn something new." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Hold O to lower your tractor beam. When it comes in " + Environment.NewLine;
                     Message += "contact with something liftable, that object will shake " + Environment.NewLine;
                     Message += "briefly then quickly rise up to your UFO. The heavier the" + Environment.NewLine;
                     Message += "object, the longer it will take." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Release O to drop the object. Some objects will break " + Environment.NewLine;
                     Message += "and life forms will die if dropped from high enough. " + Environment.NewLine;
                     Message += "Helpless life forms will be taken aboard your UFO " + Environment.NewLine;
                     Message += "for experimentation and possible mutilation." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Pick up and drop five moon rocks. Be careful not to" + Environment.NewLine;
                     Message += "hurt our aliens friends when you put the rocks " + Environment.NewLine;
                     Message += "back down." + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 514, 414, 32));
                     break;
                
                 case EventType.KillBirds:

                     Message += "Welcome to your first mission on Earth, let's try and " + Environment.NewLine;
                     Message += "make sure it's not your last. Now that the pleasantries " + Environment.NewLine;
                     Message += "are over, let's get down to business..." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Birds really annoy me, always chirping and flying and " + Environment.NewLine;
                     Message += "brightening the lives of humans. Teach those annoying " + Environment.NewLine;
                     Message += "creatures a lesson by splattering them on your UFO.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "Pickup a little speed and hit the birds. Splatter five" + Environment.NewLine;
                     Message += "to move on to the next task.";
                     Message += Environment.NewLine + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(927, 365, 153, 32));
                     break;
                case EventType.TurboThroughShots:

                     Message += "Those jocks sure are firing a lot at your UFO." + Environment.NewLine;
                     Message += "Remember that if you get in trouble, you can use" + Environment.NewLine;
                     Message += "your Turbo to go through small arms fire." + Environment.NewLine;
                     Message += "Hold down Y and press any direction to use Turbo. " + Environment.NewLine;
                     Message += "Fly through 5 bullets while using Turbo to show" + Environment.NewLine;
                     Message += "the Earthlings how weak their weapons are." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "This is a good technique you can use to avoid" + Environment.NewLine;
                     Message += "becoming the next Roswell incident." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Believe it or not, I wouldn't want to see that" + Environment.NewLine;
                     Message += "happen. Not because I care about you, but because" + Environment.NewLine;
                     Message += "I don't want your sister dragging me to your funeral," + Environment.NewLine;
                     Message += "which would probably be as boring as you are." + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 244, 474, 32));
                     break;
                case EventType.UseTurbo:

                     Message += "When Earthlings start attacking, a coward like you" + Environment.NewLine;
                     Message += "will want to tuck tail and run. Luckily for you, your" + Environment.NewLine;
                     Message += "UFO has a few tricks to save your ugly green hide." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Hold down Y and press any direction to use Turbo, " + Environment.NewLine;
                     Message += "which propels your craft at speeds your tiny brain " + Environment.NewLine;
                     Message += "could not possibly fathom. While using Turbo, your" + Environment.NewLine;
                     Message += "UFO will also become invulnerable to small arms fire.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "You have a limited amount of self-recharging Turbo" + Environment.NewLine;
                     Message += "as measured by the green bar on your HUD. If this" + Environment.NewLine;
                     Message += "runs out, your speed will return to normal.";
                     Message += Environment.NewLine + Environment.NewLine;
                     Message += "Hold down Y and use all your Turbo. This task is" + Environment.NewLine;
                     Message += "so easy that I doubt even you could screw it up." + Environment.NewLine;
                     Message += Environment.NewLine + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 514, 442, 32));
                     break;
                case EventType.TutorialComplete:

                     Message += "Congratulations, you completed the very same set of" + Environment.NewLine;
                     Message += "tasks that alien children routinely complete while" + Environment.NewLine;
                     Message += "blindfolded. At least you didn't struggle too much " + Environment.NewLine;
                     Message += "or make yourself look a bigger fool than you" + Environment.NewLine;
                     Message += "already are. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "If you're not too scared, press U to move on to your" + Environment.NewLine;
                     Message += "first real set of tasks... tasks that will most " + Environment.NewLine;
                     Message += "certainly get you killed and force me to comfort your" + Environment.NewLine;
                     Message += "sister for both hours she'll mourn your dead green hide." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Or you can just stay here on the safety of the moon," + Environment.NewLine;
                     Message += "cowering in fear like you have for the majority of " + Environment.NewLine;
                     Message += "your life." + Environment.NewLine;

                     break;
                case EventType.Level1Complete:

                     Message += "I must say, I'm impressed someone as dim-" + Environment.NewLine;
                     Message += "witted as you was able to complete all the farmland " + Environment.NewLine;
                     Message += "tasks. This probably speaks more to the inferiority" + Environment.NewLine;
                     Message += "of humans than it does to your abilities. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     TrialMessage += Message;
                     TrialMessage += "At this point, if you actually purchased the game you" + Environment.NewLine;
                     TrialMessage += "could press U and go to the next level, which I assure" + Environment.NewLine;
                     TrialMessage += "you is ten times cooler than this level." + Environment.NewLine;
                     TrialMessage += Environment.NewLine;
                     TrialMessage += "Instead, now you're going to have to see a 'Buy Now'" + Environment.NewLine;
                     TrialMessage += "screen when you press U. That's almost as lame as " + Environment.NewLine;
                     TrialMessage += "your piloting skills." + Environment.NewLine;
                     TrialMessage += Environment.NewLine;
                     Message += "You can keep playing around on the farm if you like. " + Environment.NewLine;
                     Message += "Some extra practice wouldn't hurt. When you're ready" + Environment.NewLine;
                     Message += "for the next level, just press U." + Environment.NewLine;
                     Message += Environment.NewLine;
                     break;
                case EventType.Level2Complete:

                     Message += "Wow, you've completed a second set of tasks here " + Environment.NewLine;
                     Message += "on Earth. Perhaps you're not as worthless as I " + Environment.NewLine;
                     Message += "tell everyone you are. You probably are... but maybe," + Environment.NewLine;
                     Message += "just maybe deep down there is a tiny sliver of hope" + Environment.NewLine;
                     Message += "for you." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Feel free to keep annoying the humans as long as" + Environment.NewLine;
                     Message += "you like... the longer you annoy the humans, the" + Environment.NewLine;
                     Message += "less you can annoy me." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Press U when you're ready to go to the next level," + Environment.NewLine;
                     Message += "if you're alien enough that is." + Environment.NewLine;
                     Message += Environment.NewLine;
                     break;
                case EventType.Level3Complete:

                     Message += "Well it seems that you haven't totally" + Environment.NewLine;
                     Message += "embarrassed yourself once again. If you keep" + Environment.NewLine;
                     Message += "this up, maybe one day I will admit to others" + Environment.NewLine;
                     Message += "that we're family without having to hold my" + Environment.NewLine;
                     Message += "head in shame and mumble curse words under" + Environment.NewLine;
                     Message += "my breath." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "You can continue to annoy earthlings and " + Environment.NewLine;
                     Message += "collect probe victims if you like. When you're " + Environment.NewLine;
                     Message += "done, press U to go to the next level." + Environment.NewLine;
                     break;
                case EventType.Level4Complete:

                     Message += "Well I'll be, you actually did something right." + Environment.NewLine;
                     Message += "Thanks to your actions, a great number of Aliens." + Environment.NewLine;
                     Message += "live to abduct another day and a terrible human" + Environment.NewLine;
                     Message += "menace has been thwarted." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Don't let this go to your head though, I still think" + Environment.NewLine;
                     Message += "you're a screw-up... " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Just not as big a screw-up as I used to." + Environment.NewLine;
                     break;
                case EventType.PickupTruckAttack:

                     Message += "Seems the farmers didn't appreciate your recent " + Environment.NewLine;
                     Message += "antics and have sent some goons in a pickup truck " + Environment.NewLine;
                     Message += "to dispatch you. Destroy their pickup truck." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Ironically, this pickup truck is too heavy to pickup" + Environment.NewLine;
                     Message += "in your beam, but maybe you can find something" + Environment.NewLine;
                     Message += "large to drop on it to damage it instead. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Or maybe you can't and then there'll be one more empty" + Environment.NewLine;
                     Message += "seat at next year's Alien Thanksgiving." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(672, 186, 326, 32));
                     break;
                case EventType.DestroyBeer:

                     Message += "Seems the local human sports team won a big game " + Environment.NewLine;
                     Message += "tonight and they're celebrating by drinking beer " + Environment.NewLine;
                     Message += "until they vomit. They're having too much fun and " + Environment.NewLine;
                     Message += "that's clearly not the alien way." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Let's ruin all the fun by taking their beer and " + Environment.NewLine;
                     Message += "destroying it. Pick up all the kegs, lift them high into " + Environment.NewLine;
                     Message += "the sky, and let them fall back down to the ground. Then " + Environment.NewLine;
                     Message += "watch the humans cry uncontrollably. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Why are we so cruel, you might ask? Well it's not your" + Environment.NewLine;
                     Message += "business to ask. I give the orders and you follow them. " + Environment.NewLine;
                     Message += "So make haste with the cruelty!" + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(749, 276, 260, 32));
                     HighlightRectangles.Add(new Rectangle(470, 305, 167, 32));
                     break;
                case EventType.AbductCheerleaders:

                     Message += "Now that we've destroyed their beer, let's take" + Environment.NewLine;
                     Message += "away the one thing that is even more precious to " + Environment.NewLine;
                     Message += "them... their cheerleaders!" + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "We don't have any real purpose for cheerleaders" + Environment.NewLine;
                     Message += "but I think this will be a lot of fun, and not just " + Environment.NewLine;
                     Message += "because it will lead to Earthlings trying to kill you. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(566, 185, 232, 32));
                     break;
                case EventType.KillJocks:

                     Message += "I'm really sick and tired of these jocks trying to" + Environment.NewLine;
                     Message += "destroy your UFO. Sure we destroyed their beer and " + Environment.NewLine;
                     Message += "kidnapped several of their women, but that's no" + Environment.NewLine;
                     Message += "excuse to be so disrespectful." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Time for vengeance is at hand. Strike down ten jocks" + Environment.NewLine;
                     Message += "however you see fit." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "And try to do it without causing any more damage to" + Environment.NewLine;
                     Message += "your UFO!" + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(847, 275, 270, 32));
                      break;
                 case EventType.DropRockHigh:

                     Message += "That was too easy, let's try something a bit" + Environment.NewLine;
                     Message += "more challenging... or at least challenging for you. " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Pick up a rock and fly up into the air until you " + Environment.NewLine;
                     Message += "see red arrows above the jocks. From that height," + Environment.NewLine;
                     Message += "drop the rock on an unsuspecting jock below." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "The higher the rock falls, the more damage it causes. " + Environment.NewLine;
                     Message += "While not necessary to defeat smaller enemies, it could" + Environment.NewLine;
                     Message += "help you to defeat some sort of mutant school mascot," + Environment.NewLine;
                     Message += "a police helicopter, or an army tank... if those sorts" + Environment.NewLine;
                     Message += "of things existed... which they don't." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 274, 560, 32));
                       break;
                 case EventType.DropObjectOnFarmers:

                     Message += "You may have noticed green and red arrows appearing if " + Environment.NewLine;
                     Message += "you fly very high above the ground. The green arrows" + Environment.NewLine;
                     Message += "point at creatures that won't harm you. The red arrows" + Environment.NewLine;
                     Message += "point at creatures that are hostile toward you." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "By dropping hay bales, kill three farmers. Use the red" + Environment.NewLine;
                     Message += "arrows to help out if needed." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 274, 499, 32));
                     break;
                 case EventType.KillMascot:

                     Message += "Yikes, a 20 foot tall mascot that breathes fire!" + Environment.NewLine;
                     Message += "It must be the result of moonshine gone bad! " + Environment.NewLine;
                     Message += "You must kill it and kill it now! " + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Somehow I have a feeling that if you just try to " + Environment.NewLine;
                     Message += "drop rocks on his head, he'll block them and take" + Environment.NewLine;
                     Message += "no damage. Maybe there is a thing or two you could do" + Environment.NewLine;
                     Message += "first to make him dizzy? He won't be able to block if " + Environment.NewLine;
                     Message += "he's dizzy..." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(470, 184, 370, 32));
                                          break;

                 case EventType.KillPolice:

                     Message += "Those crazy police are sure getting annoying." + Environment.NewLine;
                     Message += "We need to put a stop to them right now before" + Environment.NewLine;
                     Message += "your UFO ends up looking like a crashed weather" + Environment.NewLine;
                     Message += "balloon." + Environment.NewLine;
                     Message += Environment.NewLine;
                     Message += "Take out ten of them however you see fit and " + Environment.NewLine;
                     Message += "then we can move on to your next task." + Environment.NewLine;
                     Message += Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(464, 273, 264, 32));
                                    break;
                    case EventType.KillSoldiers:

                         Message += "There are too many soldiers to attempt a rescue" + Environment.NewLine;
                         Message += "of our captured alien friends. You're going to " + Environment.NewLine;
                         Message += "need to thin their ranks some before we can do" + Environment.NewLine;
                         Message += "anything else to help." + Environment.NewLine;
                         Message += Environment.NewLine;
                         Message += "This is a very important rescue mission, if we don't" + Environment.NewLine;
                         Message += "rescue them, they could end up being dissected on a" + Environment.NewLine;
                         Message += "FOX television special. So don't screw this up." + Environment.NewLine;
                         Message += Environment.NewLine;
                         HighlightRectangles.Add(new Rectangle(569, 185, 190, 32));
                                        break;
                 case EventType.BlockShots:

                    Message +="These police are going to shoot you down at" + Environment.NewLine;
                    Message +="this rate. I don't want to have to break that" + Environment.NewLine;
                    Message +="news to your sister, so I'm gonna help you out." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Pick up a crate and hold it in your tractor beam." + Environment.NewLine;
                    Message +="When the police try to shoot you, block their" + Environment.NewLine;
                    Message +="shots with the crate." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Maybe if you start using this technique, your UFO" + Environment.NewLine;
                    Message +="won't end up in pieces across the town." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(878, 274, 139, 32));
                    HighlightRectangles.Add(new Rectangle(470, 304, 258, 32));
                                       break;
                 case EventType.DoubleAbduction:

                    Message +="You can get double the points for an abduction" + Environment.NewLine;
                    Message +="if that abduction comes within a second of a " + Environment.NewLine;
                    Message +="previous abduction. Basically abduct things" + Environment.NewLine;
                    Message +="fast and get more points." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="What do points do for you? Nothing other than" + Environment.NewLine;
                    Message +="glory and an extra life at 10,000 points. But if" + Environment.NewLine;
                    Message +="you want to finish this level and some day be " + Environment.NewLine;
                    Message +="a great commander like me, you'll need to " + Environment.NewLine;
                    Message +="perform three double abductions." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(470, 394, 409, 32));
                                         break;
                 case EventType.StackBlocks:

                    Message +="Now you need to stack some crates. Not because" + Environment.NewLine;
                    Message +="doing so helps you or hurts the Earthlings, but" + Environment.NewLine;
                    Message +="just because I said so and I want to make sure " + Environment.NewLine;
                    Message +="you can follow commands." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Pick up a crate in your tractor beam and drop" + Environment.NewLine;
                    Message +="it on top of another crate. Be careful how high" + Environment.NewLine;
                    Message +="you drop the crate from or it could break that" + Environment.NewLine;
                    Message +="crate and the one it lands on." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Create a stack six crates high and then we'll" + Environment.NewLine;
                    Message +="move on to a more meaningful task." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(470, 424, 360, 32));
                     break;
                 case EventType.AbductTownspeople:

                    Message +="Looks like we've stumbled upon a busy small " + Environment.NewLine;
                    Message +="town full of people going about their daily" + Environment.NewLine;
                    Message +="business without a care in the world, completely." + Environment.NewLine;
                    Message +="unaware of the horrors you're about to inflict" + Environment.NewLine;
                    Message +="on them." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Let's liven up their feeble existence by taking " + Environment.NewLine;
                    Message +="them aboard your UFO where we can probe them" + Environment.NewLine;
                    Message +="needlessly for days for no reason at all and" + Environment.NewLine;
                    Message +="afterwards leave them naked in a field hundreds " + Environment.NewLine;
                    Message +="of miles away with no recollection of where they " + Environment.NewLine;
                    Message +="have been" + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(932, 304, 85, 32));
                    HighlightRectangles.Add(new Rectangle(470, 334, 282, 32));
                                        break;
                 case EventType.DestroyHelicopter:

                     Message +="Apparently the police don't appreciate you " + Environment.NewLine;
                     Message +="abducting town folk, killing police officers,  " + Environment.NewLine;
                     Message +="and creating towers of crates. Now they've " + Environment.NewLine;
                     Message +="sent a police helicopter to destroy you. " + Environment.NewLine;
                     Message +=Environment.NewLine;
                     Message +="Prove yourself not to be worthless by destroying" + Environment.NewLine;
                     Message +="the helicopter. Perhaps you can use the crates " + Environment.NewLine;
                     Message +="to damage it before it destroys you and I have to " + Environment.NewLine;
                     Message +="console your sobbing sister." + Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(925, 274, 136, 32));
                     HighlightRectangles.Add(new Rectangle(470, 304, 182, 32));
                                         break;
                 case EventType.RescueAliens:

                     Message +="The aliens have escaped from their wicked human" + Environment.NewLine;
                     Message +="prison! Now they're running loose across the" + Environment.NewLine;
                     Message +="desert. Rescue them by abducting them with your UFO." + Environment.NewLine;
                     Message +=Environment.NewLine;
                     Message +="The aliens will be so grateful to be free from the " + Environment.NewLine;
                     Message +="humans that, for the first time in your feeble life, " + Environment.NewLine;
                     Message +="someone will be happy to see your ugly face." + Environment.NewLine;
                     Message +="Don't ruin that by getting blown up." + Environment.NewLine;
                     Message +=Environment.NewLine;
                     HighlightRectangles.Add(new Rectangle(562, 185, 582, 32));
                                            break;   
                 case EventType.DestroyTurrents:

                    Message +="A UFO full of our finest Alien soldiers has" + Environment.NewLine;
                    Message +="been captured by the humans! They are being held" + Environment.NewLine;
                    Message +="without trial on a military base! They're probably" + Environment.NewLine;
                    Message +="being water-boarded as we speak. We must do " + Environment.NewLine;
                    Message +="everything in our power to save them!" + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="The first step to freeing them will be to weaken" + Environment.NewLine;
                    Message +="the base's defense. Start by destroying all the" + Environment.NewLine;
                    Message +="gun turrets protecting the base!" + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="I know it's probably scary taking on the US" + Environment.NewLine;
                    Message +="military but you better suck it up... it will" + Environment.NewLine;
                    Message +="be twice as scary facing me if you screw this up." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(811, 334, 221, 32));
                    HighlightRectangles.Add(new Rectangle(470, 366, 142, 32));
                                       break;
                case EventType.DestroyBunker:

                    Message +="Near the right end of the base, there is a bunker" + Environment.NewLine;
                    Message +="where the UFO is being held. Use rocks or crates" + Environment.NewLine;
                    Message +="to smash the roof of the bunker so that the UFO " + Environment.NewLine;
                    Message +="can escape!" + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="If we don't succeed, the US military could reverse " + Environment.NewLine;
                    Message +="engineer our UFO and fill the skies with even bigger " + Environment.NewLine;
                    Message +="morons than you." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(504, 184, 355, 32));
                                         break;
                 case EventType.FlashBomb:

                    Message +="When things get too hairy, and for you that will" + Environment.NewLine;
                    Message +="be quite often, all our UFOs are equipped with " + Environment.NewLine;
                    Message +="special flash bombs. These bombs create a bright" + Environment.NewLine;
                    Message +="light that will stun anything nearby when they " + Environment.NewLine;
                    Message +="explode. Just press A to drop one." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Normally your UFO carries four of these bombs " + Environment.NewLine;
                    Message +="and when you run out, that's it. For the purpose" + Environment.NewLine;
                    Message +="of this task, we're bending the rules of time and" + Environment.NewLine;
                    Message +="space to give you an unlimited supply." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="Show us you can stun six of our aliens friends and " + Environment.NewLine;
                    Message +="then we can move on." + Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(682, 452, 346, 32));
                                       break; 
                 case EventType.DestroyTank:

                    Message +="Thanks to you, the captured UFO has escaped." + Environment.NewLine;
                    Message +="There is still one last task you need to accomplish" + Environment.NewLine;
                    Message +="before we can proclaim total victory, marking perhaps" + Environment.NewLine;
                    Message +="the first time in your life that your actions have" + Environment.NewLine;
                    Message +="caused something other than total shame to your family." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    Message +="The tank that shot down the captured UFO is now setting" + Environment.NewLine;
                    Message +="its sights on you. You must destroy this threat to save" + Environment.NewLine;
                    Message +="not only your green hide but the hides of all UFO pilots" + Environment.NewLine;
                    Message +="to come after you." + Environment.NewLine;
                    Message +=Environment.NewLine;
                    HighlightRectangles.Add(new Rectangle(805, 333, 229, 32));
                                       break;
            }           
        }

        public void Draw(SpriteBatch spriteBatch, int eventCount, UFO currentUFO)
        {
            if (EventComplete)
            {
                GameObject.DrawFontWithShadow(EventText, "Task complete.", new Vector2(825, 110 + (25*eventCount)), Color.WhiteSmoke, spriteBatch);
                return;
            }

            EventString = new StringBuilder();
            switch (CurrentEvent)
            {
                
                case EventType.AbductFiveCows:
                    if ((5 - currentUFO.AbductionCounter) == 1)
                    {
                        EventString.Append("Abduct 1 cow.");
                    }
                    else
                    {
                        EventString.Append("Abduct ");
                        EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                        EventString.Append(" cows.");
                    }
                    break;
                case EventType.AbductMoreCows:
                    if ((5 - currentUFO.AbductionCounter) == 1)
                    {
                        EventString.Append("Abduct 1 more cow.");
                    }
                    else
                    {
                        EventString.Append("Abduct ");
                        EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                        EventString.Append(" more cows.");
                    }
                    break;
                case EventType.KillFiveFarmers:

                    if ((5 - currentUFO.SoldierKillCounter) == 1)
                    {
                        EventString.Append("Kill 1 farmer.");
                    }
                    else
                    {
                        EventString.Append("Kill ");
                        EventString.Append((5 - currentUFO.SoldierKillCounter).ToString());
                        EventString.Append(" farmers.");
                    }
                    break;
                case EventType.FlyToBoxes:

                    EventString.Append("Fly to all way areas.");
                    break;
                case EventType.PickUpAliens:

                    if ((5 - currentUFO.AbductionCounter) == 1)
                    {
                        EventString.Append("Abduct 1 alien");
                    }
                    else
                    {
                        EventString.Append("Abduct ");
                        EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                        EventString.Append(" aliens.");
                    }
                    break;
                 case EventType.PickUpRocks:

                    if ((5 - currentUFO.PickupCounter) == 1)
                    {
                        EventString.Append("Pick up 1 moon rock.");
                    }
                    else
                    {
                        EventString.Append("Pick up ");
                        EventString.Append((5 - currentUFO.PickupCounter).ToString());
                        EventString.Append(" moon rocks.");
                    }
                    break;
               
                   case EventType.KillBirds:

                    if ((5 - currentUFO.BirdKilledCounter) == 1)
                    {
                        EventString.Append("Splatter 1 bird.");
                    }
                    else
                    {
                        EventString.Append("Splatter ");
                        EventString.Append((5 - currentUFO.BirdKilledCounter).ToString());
                        EventString.Append(" birds.");
                    }
                    break;
                case EventType.TurboThroughShots:

                    if ((5 - currentUFO.TurboThroughCounter) == 1)
                    {
                        EventString.Append("Turbo through 1 bullet.");
                    }
                    else
                    {
                        EventString.Append("Turbo through ");
                        EventString.Append((5 - currentUFO.TurboThroughCounter).ToString());
                        EventString.Append(" bullets.");
                    }
                    break;
                case EventType.UseTurbo:
                    EventString.Append("Use all your Turbo.");
                    break;
                case EventType.PickupTruckAttack:
                    EventString.Append("Destroy the pickup truck.");
                    break;
                case EventType.DestroyBeer:
                    EventString.Append("Destroy every keg.");
                    break;
                case EventType.AbductCheerleaders:

                    if ((10 - currentUFO.AbductionCounter) == 1)
                    {
                        EventString.Append("Abduct 1 cheerleader.");
                    }
                    else
                    {
                        EventString.Append("Abduct ");
                        EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                        EventString.Append(" cheerleaders.");
                    }
                    break;
                case EventType.KillJocks:
                    if ((10 - currentUFO.SoldierKillCounter) == 1)
                    {
                        EventString.Append("Kill 1 jock.");
                    }
                    else
                    {
                        EventString.Append("Kill ");
                        EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                        EventString.Append(" jocks.");
                    }
                    break;
                case EventType.DropRockHigh:
                    if ((3 - currentUFO.HighDropCounter) == 1)
                    {
                        EventString.Append("High drop 1 rock on jock.");
                    }
                    else
                    {
                        EventString.Append("High drop ");
                        EventString.Append((3 - currentUFO.HighDropCounter).ToString());
                        EventString.Append(" rocks on jocks.");
                    }
                    break;
                case EventType.DropObjectOnFarmers:
                    if ((3 - currentUFO.DropCounter) == 1)
                    {
                        EventString.Append("Drop hay on 1 farmer.");
                    }
                    else
                    {
                        EventString.Append("Drop hay on ");
                        EventString.Append((3 - currentUFO.DropCounter).ToString());
                        EventString.Append(" farmers.");
                    }
                    break;
                case EventType.KillMascot:
                    EventString.Append("Kill mascot.");
                    break;
                case EventType.KillPolice:

                    if ((10 - currentUFO.SoldierKillCounter) == 1)
                    {
                        EventString.Append("Kill 1 police.");
                    }
                    else
                    {
                        EventString.Append("Kill ");
                        EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                        EventString.Append(" police.");
                    }
                    break;
                    case EventType.KillSoldiers:

                         if ((10 - currentUFO.SoldierKillCounter) == 1)
                         {
                             EventString.Append("Kill 1 soldier.");
                         }
                         else
                         {
                             EventString.Append("Kill ");
                             EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                             EventString.Append(" soldiers.");
                         }
                         break;
                 case EventType.BlockShots:

                    if ((5 - currentUFO.BlockShotCounter) == 1)
                    {
                        EventString.Append("Block 1 shot.");
                    }
                    else
                    {
                        EventString.Append("Block ");
                        EventString.Append((5 - currentUFO.BlockShotCounter).ToString());
                        EventString.Append(" shots.");
                    }
                    break;
                    case EventType.DoubleAbduction:

                         if ((3 - currentUFO.DoubleAbductionCount) == 1)
                         {
                             EventString.Append("Perform 1 double abduction.");
                         }
                         else
                         {
                             EventString.Append("Perform ");
                             EventString.Append((3 - currentUFO.DoubleAbductionCount).ToString());
                             EventString.Append(" double abductions.");
                         }
                        break;
                 case EventType.StackBlocks:
                    EventString.Append("Stack crates six high.");
                    break;
                    case EventType.AbductTownspeople:

                         if ((10 - currentUFO.AbductionCounter) == 1)
                         {
                             EventString.Append("Abduct 1 towns people.");
                         }
                         else
                         {
                             EventString.Append("Abduct ");
                             EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                             EventString.Append(" towns people.");
                         }
                        break;
                 case EventType.DestroyHelicopter:
                    EventString.Append("Destroy police helicopter.");
                    break;
                 case EventType.RescueAliens :

                     if ((10 - currentUFO.AbductionCounter) == 1)
                     {
                         EventString.Append("Rescue 1 alien.");
                     }
                     else
                     {
                         EventString.Append("Rescue ");
                         EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                         EventString.Append(" aliens.");
                     }
                    break;
                 case EventType.DestroyTurrents:
                    EventString.Append("Destroy all gun turrets.");
                    break;
                 case EventType.DestroyBunker:
                    EventString.Append("Smash bunker roof.");
                    break;
                 case EventType.FlashBomb:

                     if ((6 - currentUFO.FlashBombHitCounter) == 1)
                     {
                         EventString.Append("Daze 1 alien.");
                     }
                     else
                     {
                         EventString.Append("Daze ");
                         EventString.Append((6 - currentUFO.FlashBombHitCounter).ToString());
                         EventString.Append(" aliens.");
                     }
                    break;
                  case EventType.DestroyTank:
                    EventString.Append("Destroy tank.");
                    break;

               
               
            }

            if ( EventString != null)
                GameObject.DrawFontWithShadow(EventText, EventString.ToString(), new Vector2(825, 110 + (25 * eventCount)), Color.WhiteSmoke, spriteBatch);

        }

        public void TestEvent(UFO currentUFO, int activeWayPointCount, Enemies currentEnemies, Blocks levelBlocks, UFO rescueUFO)
        {
            if (!EventComplete)
            {

                switch (CurrentEvent)
                {
                    case EventType.AbductFiveCows:
                         if (currentUFO.AbductionCounter >= 5)
                        {
                            EventComplete = true;
                            currentEnemies.EnableShooting = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                     case EventType.AbductMoreCows:
                         if (currentUFO.AbductionCounter >= 5)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;
                         }
                         break;
                    case EventType.AbductCheerleaders:
                         if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                    case EventType.AbductTownspeople:
                        if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    case EventType.RescueAliens:
                         if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            foreach (Enemy currentEnemy in currentEnemies)
                            {
                                if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker && currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    currentEnemy.AllowDamage = true;
                                    break;
                                }
                            }
                        }
                      break;
                  case EventType.KillFiveFarmers:

                         if (currentUFO.SoldierKillCounter >= 5)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;

                             foreach (Enemy currentEnemy in currentEnemies)
                             {
                                 if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                                 {
                                     currentEnemy.CurrentStatus = Enemy.Status.Active;
                                     currentEnemy.Position = new Vector2(6500, currentEnemy.Position.Y);
                                 }
                                 else
                                     currentEnemy.IncreaseRespawn();
                             }
                         }
                      break;
                    case EventType.KillJocks:

                         if (currentUFO.SoldierKillCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                case EventType.KillPolice :

                         if (currentUFO.SoldierKillCounter >= 10)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;

                             foreach (Enemy currentEnemy in currentEnemies)
                             {
                                 if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                 {
                                     currentEnemy.CurrentStatus = Enemy.Status.Active;
                                     if (currentUFO.Position.X > 3200)
                                     {
                                         currentEnemy.Position = new Vector2(1100, currentEnemy.Position.Y);
                                     }
                                     else
                                     {
                                         currentEnemy.Position = new Vector2(4400, currentEnemy.Position.Y);
                                     }
                                 }
                                 else
                                     currentEnemy.IncreaseRespawn();
                             }
                         }
                  break;
                    case EventType.KillSoldiers:
                         if (currentUFO.SoldierKillCounter >= 10)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;
                             foreach (Enemy currentEnemy in currentEnemies)
                             {
                                    if(currentEnemy.CurrentEnemyType == Enemy.EnemyType.Alien1 || currentEnemy.CurrentEnemyType == Enemy.EnemyType.Alien2)
                                    {
                                        currentEnemy.CurrentStatus = Enemy.Status.Active;
                                        currentEnemy.Position = new Vector2(6500, currentEnemy.Position.Y);
                                    }
                                    
                                    if(currentEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                                    {
                                        currentEnemy.CurrentMovementState = Enemy.MovementState.Shooting;
                                        break;
                                    }

                                 
                             }
                         }
                      break;
                      case EventType.StackBlocks:
                         bool blockFound = false;
                         foreach (Block currentBlock in levelBlocks)
                         {
                    
                             if (currentBlock.CurrentStatus == Block.BlockStatus.Normal && currentBlock.Speed.Y == 0 && currentBlock.Position.Y < 880 && currentBlock.IsCaptured == false)
                             {
                                 blockFound = true;
                                 break;
                             }
                         }
                         if(blockFound)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;
                         }
                      break;
                    case EventType.FlyToBoxes:
                        if(activeWayPointCount == 0)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                            currentUFO.EnableTurbo = true;
                        }
                       break;
                    case EventType.PickUpAliens:
                         if (currentUFO.AbductionCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                    case EventType.PickUpRocks:
                         if (currentUFO.PickupCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                    case EventType.DropRockHigh:                        
                        if (currentUFO.HighDropCounter >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            foreach (Enemy currentEnemy in currentEnemies)
                             {
                                     if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                                     {
                                        currentEnemy.CurrentStatus = Enemy.Status.Active;
                                        if(currentUFO.Position.X > 3200)
                                        {
                                            currentEnemy.Position = new Vector2(1100, currentEnemy.Position.Y);
                                        }
                                        else
                                        {
                                            currentEnemy.Position = new Vector2(4400, currentEnemy.Position.Y);
                                        }
                                     }
                                     else
                                         currentEnemy.IncreaseRespawn();
                                 }
                        }
                      break;
                   case EventType.DropObjectOnFarmers:
                         if (currentUFO.DropCounter >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                   case EventType.KillBirds:
                         if (currentUFO.BirdKilledCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                   case EventType.TurboThroughShots:
                         if (currentUFO.TurboThroughCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                  case EventType.BlockShots:
                         if (currentUFO.BlockShotCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                    case EventType.DoubleAbduction:
                         if (currentUFO.DoubleAbductionCount >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                 case EventType.UseTurbo:
                    if (currentUFO.Turbo <= 0)
                    {
                        EventComplete = true;
                        currentUFO.EnableTractorBeam = true;
                        currentUFO.Points += EVENT_POINTS;
                    }
                      break;
                     case EventType.Level1Complete:
                	case EventType.Level2Complete:
                	case EventType.Level3Complete:
                	case EventType.Level4Complete:
                	case EventType.TutorialComplete:
                         EventComplete = true;
                      break;
                    case EventType.PickupTruckAttack:
                         bool pickupTruckPresent = false;
                         foreach (Enemy currentEnemy in currentEnemies)
                         {
                             if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                             {
                                 if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                 {
                                     pickupTruckPresent = true;
                                 }
                             }
                         }
                         if (!pickupTruckPresent)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;
                         }
                      break;
                    case EventType.DestroyBeer:
                         bool keggerFound = false;
                         foreach (Block currentBlock in levelBlocks)
                         {
                    
                             if (currentBlock.CurrentStatus == Block.BlockStatus.Normal && currentBlock.BlockID == 7)
                             {
                                 keggerFound = true;
                                 break;
                             }
                         }
                         if(!keggerFound)
                         {
                             EventComplete = true;
                             currentUFO.Points += EVENT_POINTS;
                         }
                      break;
                   case EventType.KillMascot:
                        bool mascotFound = false;
                        foreach (Enemy currentEnemy in currentEnemies)
                        {
                            if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                            {
                                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    mascotFound = true;
                                }
                            }
                        }
                        if (!mascotFound)
                        {
                   EventComplete = true;
                   currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                   case EventType.DestroyHelicopter:
                        bool helicopterFound = false;
                        foreach (Enemy currentEnemy in currentEnemies)
                        {
                            if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                            {
                                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    helicopterFound = true;
                                }
                            }
                        }
                        if (!helicopterFound)
                        {
                   EventComplete = true;
                   currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                     case EventType.DestroyTank:
                        bool tankFound = false;
                        foreach (Enemy currentEnemy in currentEnemies)
                        {
                            if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Tank1)
                            {
                                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    tankFound = true;
                                }
                            }
                        }
                        if (!tankFound)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                      break;
                   case EventType.DestroyTurrents:
                        bool turretFound = false;
                        foreach (Enemy currentEnemy in currentEnemies)
                        {
                            if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Turrent1)
                            {
                                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    turretFound = true;
                                    break;
                                }
                            }
                        }
                   if (!turretFound)
                   {
                  EventComplete = true;
                  currentUFO.Points += EVENT_POINTS;
                   }
                      break;
              case EventType.DestroyBunker:
                        bool bunkerFound = false;
                        foreach (Enemy currentEnemy in currentEnemies)
                        {
                            if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                            {
                                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    bunkerFound = true;
                                    break;
                                }
                            }
                        }
                   if (!bunkerFound)
                   {
                       EventComplete = true;
                       currentUFO.Points += EVENT_POINTS;

                       rescueUFO.Speed = new Vector2(0, -400);

                       foreach (Enemy currentEnemy in currentEnemies)
                       {
                           if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Tank1)
                           {
                               currentEnemy.CurrentStatus = Enemy.Status.Active;
                               if (currentUFO.Position.X > 3200)
                               {
                                   currentEnemy.Position = new Vector2(1100, currentEnemy.Position.Y);
                               }
                               else
                               {
                                   currentEnemy.Position = new Vector2(4400, currentEnemy.Position.Y);
                               }
                           }
                           else
                               currentEnemy.IncreaseRespawn();
                       }
                   }
                      break;
                      case EventType.FlashBomb:
                      currentUFO.EnableFlashBomb = true;
                      if(currentUFO.FlashBombHitCounter >= 6)
                      {
                          EventComplete = true;
                          currentUFO.Points += EVENT_POINTS;
                          currentUFO.UnlimitedFlashBombs = false;
                      }
                      break;
                }

                if (EventComplete)
                {
                    NextEventTimer = INITIAL_NEXT_EVENT_TIME;
                }

            }

            else if (NextEventTimer > 0)
                NextEventTimer -= Program.ElapsedTime;
        }
    }
}
