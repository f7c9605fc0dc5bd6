/*
 * Maps a text key to its display string in the language reported by the SysData component on the
 * scene object named _System, so callers ask for text by key instead of holding literals. Each
 * call finds that object again and checks its language in two separate if blocks, one running an
 * English switch and one a Brazilian Portuguese switch that uses the same keys in the same order.
 * The keys cover victory quotes, captain biographies, story pages, ending pages, instruction pages
 * and menu labels. A key the chosen switch lacks gives an empty string, and a language matching
 * neither branch gives null.
 */
using UnityEngine;

/// <summary>
/// The class declares no fields, so it keeps no state between calls. All it adds to the object it
/// sits on is the GetText lookup, and every answer comes from that method's locals and the current
/// SysData language.
/// </summary>
[System.Serializable]
public class TextData : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Virtual, so a subclass can override the whole lookup and callers holding a TextData
    /// reference reach the override. The switch statements compare s exactly and case-sensitively.
    /// "support" and "SUPPORT" are different keys: the first returns the one-line label "SUPPORT
    /// UNITS " and the second the full instructions page. A null s matches no case label and falls
    /// to default, so for a supported language it returns an empty string.
    /// </summary>
    public virtual string GetText(string s) {
        // Starts as null and is only overwritten inside a language branch. If the language is
        // neither englishUS nor portugueseBR, neither switch runs and this null is returned, which
        // callers can tell apart from the empty string returned for an unknown key.
        string result = null;
        // The system object is looked up by name on every call, so the text always follows the
        // language set at the moment of the call and needs no refresh after the language changes.
        // GameObject.Find searches only active objects. If no active object named _System exists
        // it returns null, and the GetComponent call on it throws a NullReferenceException, so
        // that object must exist before any text is requested. The search is repeated on each
        // call, so a per-frame caller repeats it each frame.
        SysData data = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
        ////////////////
        ////////////ENGLISH
        ////////////
        if(data.GetLanguage() == EnumLanguage.englishUS)
        {
            // English table. Each case sets result and breaks, and a string switch can match at
            // most one label, so moving cases around does not change any answer; the section
            // headings are comments only. Example: with englishUS set, GetText("winner") matches
            // the case further down and returns "-= WINNER =-". The Portuguese condition below is
            // then false, so this value is kept.
            switch(s)
            {
                //ENDING TEXT
                case("landfordWin1"):               result="Our true enemy are the Shadows!";break;
                // Victory quotes come in threes per captain, keyed as a lowercase captain name
                // plus Win and a digit from 1 to 3, which gives 27 keys for nine captains. The
                // casing must match exactly: "LandfordWin1" matches no case and returns an empty
                // string.
                case("landfordWin2"):               result="The tragedy of Tau Ceti V will not be repeated!";break;
                case("landfordWin3"):               result="That is the power of the Orion Alliance!";break;

                // The \n inside this literal splits the quote into two lines wherever the string
                // is shown, while the neighbouring quotes are single lines. The Portuguese entry
                // for the same key keeps the split.
                case("clausWin1"):                  result="Awesome! Now fight for real!\nWhat?! Did you fought serious!?";break;
                case("clausWin2"):                  result="If you need a hero, just call me!";break;
                case("clausWin3"):                  result="I was made to be the best!";break;
                
                case("borkWin1"):                   result="Give me a good fight and i will reward you with a quick death!";break;
                case("borkWin2"):                   result="We do not make prisoners! We got enough slaves already!";break;
                case("borkWin3"):                   result="For a zamorian warrior, peace is unbearable!";break;
                
                case("kalyaWin1"):                  result="Now, let's start the peace negotiations!";break;
                case("kalyaWin2"):                  result="Next time, try to talk instead of fight!";break;
                case("kalyaWin3"):                  result="I think that the universe is big enough for everyone. . .";break;
                
                case("dliniaWin1"):                 result="I know what you're thinking!";break;
                case("dliniaWin2"):                 result="Linked minds cannot be beaten!";break;
                case("dliniaWin3"):                 result="You can't hide your secrets from me!";break;
                
                case("zarkWin1"):                   result="Watch your defeat is priceless!";break;
                case("zarkWin2"):                   result="Here! Take some cash and move on!";break;
                case("zarkWin3"):                   result="Your planet is for sale?";break;
                
                case("lethalWin1"):                 result="The Alliance will fall!";break;
                case("lethalWin2"):                 result="No one control us anymore!";break;
                case("lethalWin3"):                 result="This belong to me now!";break;
                
                case("omegaWin1"):                  result="Your victory is improbable.";break;
                case("omegaWin2"):                  result="Now surrender.";break;
                case("omegaWin3"):                  result="Hostile Biological Threat: 0 %";break;

                case("alphaWin1"):                  result="You cannot kill what is not alive.";break;
                case("alphaWin2"):                  result="War is not logical.";break;
                case("alphaWin3"):                  result="Shut down your weapons.";break;
                
                // NextBattle and Continue start with a capital letter, while winner and stage do
                // not. Keys follow no single casing pattern, so a caller must copy each key
                // exactly as it is written in these case labels.
                case("NextBattle"):                result="NEXT BATTLE";break;
                case("Continue"):                  result="CONTINUE";break;
                
                // winner and Loser differ in initial case, so code that chooses between them must
                // pass "winner" and "Loser" as written. "Winner" or "loser" reaches default and
                // returns an empty string.
                case("winner"):                      result="-= WINNER =-";break;
                case("Loser"):                      result="-= LOSER =-";break;
                
                // Ends in a space, so a value joined after it with + reads as one phrase: "STAGE "
                // + 3 gives "STAGE 3". The Portuguese entry "FASE " keeps the same trailing space,
                // so the same concatenation works in both languages.
                case("stage"):                      result="STAGE ";break;

                //BIO
                case("FullLandford"):                   result="CAPTAIN LANDFORD:\nSHADOW WAR HERO. FIRST HUMAN TO TRAVEL FASTER THEN LIGHT ABOARD OF THE BATTLERAY STARFIGHTER."+
                                                                "\n\nFACTION: ORION ALLIANCE    RACE: HUMAN"+
                                                                "\n\nUNITS: 3 ARMORED - 2 SUPPORT - 2 ARTILLERY";break;
                // Each biography has three blocks split by blank lines (\n\n): the name line with
                // its description, then faction and race, then unit counts. In every English
                // biography the counts add up to seven, for example Landford 3 + 2 + 2 and Kalya 2
                // + 3 + 2. The Portuguese biographies repeat the same counts for each captain, so
                // a change to one language's counts must be repeated in the other to keep them in
                // agreement.
                case("FullKalya"):                      result="CAPTAIN KALYA:\nDIPLOMAT AND EXPERT XENOBIOLOGIST THAT PREVENTED MANY ARMED CONFLICTS BETWEEN THE COLONIES OF THE ALLIANCE."+
                                                                "\n\nFACTION: ORION ALLIANCE    RACE: HUMAN"+
                                                                "\n\nUNITS: 2 ARMORED - 3 SUPPORT - 2 ARTILLERY";break;
                case("FullClaus"):                      result="CAPTAIN CLAUS:\nSOLDIER CREATED BY GENETIC ENGINEERING TO SUPRASS THE CONVENCIONAL HUMAN CAPABILITES."+
                                                                "\n\nFACTION: ORION ALLIANCE    RACE: NEO HUMAN"+
                                                                "\n\nUNITS: 2 ARMORED - 2 SUPPORT - 3 ARTILLERY";break;
                // Lethal, Bork and Zark share one faction line, Landford, Kalya and Claus share
                // another, and Omega, Alpha and Dlinia a third. A change to a faction's wording
                // has to be made in all three of its biographies in each language, because each
                // string holds its own copy.
                case("FullLethal"):                     result="CAPTAIN LETHAL STAR:\nLEADER OF A SKILLED MERCENARY SQUAD THAT ACCOMPLISH MISSIONS FOR RICH EMPLOYERS."+
                                                                "\n\nFACTION: ZAMORIAN EMPIRE    RACE: HUMAN"+
                                                                "\n\nUNITS: 3 ARMORED - 2 SUPPORT - 2 ARTILLERY";break;
                // The blocks are joined with + across source lines. Every piece is a constant
                // literal, so the joined text forms one constant string and the join costs nothing
                // when the method runs.
                case("FullBork"):                       result="CAPTAIN BORK:\nVETERAN WARRIOR OF THE ZAMORIAN EMPIRE THAT FOUGHT IN THE SHADOW WAR ABOARD OF THE LASERMARK STARFIGHTER."+
                                                                "\n\nFACTION: ZAMORIAN EMPIRE    RACE: ZAMORIAN"+
                                                                "\n\nUNITS: 2 ARMORED - 3 SUPPORT - 2 ARTILLERY";break;
                case("FullZark"):                       result="CAPTAIN ZARK SLAAV:\nGREEDY MERCHANT THAT MAKE A FORTUNE SELLING ILLEGAL SHADOWS ARTIFACTS IN THE BLACK MARKET."+
                                                                "\n\nFACTION: ZAMORIAN EMPIRE    RACE: ZAMORIAN"+
                                                                "\n\nUNITS: 2 ARMORED - 2 SUPPORT - 3 ARTILLERY";break;
                // The unit counts here are only text; nothing in this method reads or checks them,
                // so changing the number of units a captain commands elsewhere leaves this line
                // unchanged unless it is edited by hand.
                case("FullOmega"):                      result="CAPTAIN OMEGA:\nMACHINE CREATED TO INTIMIDATE HOSTILE FORCES WITH GREAT OFFENSIVE POWER."+
                                                                "\n\nFACTION: MACHINE LEGION    RACE: MACHINE"+
                                                                "\n\nUNITS: 3 ARMORED - 2 SUPPORT - 2 ARTILLERY";break;
                case("FullAlpha"):                      result="CAPTAIN ALPHA:\nMACHINE RESPONSIBLE FOR THE DEFENSE OF PEACEFUL COLONIES UNDER THE LEGION PROTECTION."+
                                                                "\n\nFACTION: MACHINE LEGION    RACE: MACHINE"+
                                                                "\n\nUNITS: 2 ARMORED - 3 SUPPORT - 2 ARTILLERY";break;
                case("FullDlinia"):                     result="CAPTAIN DLINIA:\nEXILED PHANTOM THAT CREATED THE MAIN ARTIFICIAL INTELLIGENCE OF THE MACHINE LEGION."+
                                                                "\n\nFACTION: MACHINE LEGION    RACE: PHANTOM"+
                                                                "\n\nUNITS: 2 ARMORED - 2 SUPPORT - 3 ARTILLERY";break;
                
                //HQ
                case("HQ11"):                           result="WHEN THE SHADOW WAR ENDED, THE ORION ALLIANCE ARMY TRIED TO "+
                                                                "COLLECT ALL THE REMAINS OF THE ALIEN TECHNOLOGY.";break;
                // Story pages use keys HQ11 through HQ52: five groups, each with a 1 and a 2
                // entry, ten keys in all and no others. Each page is two joined literals, and the
                // space between the halves sits at the end of the first literal, so deleting that
                // trailing space runs two words together in the shown text.
                case("HQ12"):                           result="THE PEACE WAS POSSIBLE BECAUSE ALL CIVILIZATIONS DEPENDED "+
                                                                "OF THE ALLIANCE STELLAR GATES TO MAKE THE SPACE TRAVEL.";break;
                case("HQ21"):                           result="BUT THE POWERFUL ZAMORIAN EMPIRE WAS CAPABLE OF MAKE "+
                                                                "REVERSAL ENGINEERING IN THE SHADOW'S PROPULSION SYSTEM.";break; 
                case("HQ22"):                           result="THE ZAMORIAN STAR FLEET ATTACKED THE ALLIANCE COLONIES "+
                                                                "AIMING TO BE THE ONLY FORCE TO CONTROL THE SPACE TRAVEL.";break;
                case("HQ31"):                           result="THIS WAR HAS ENDANGERED ALL BIOLOGICAL LIFE BUT WAS PREDICTED "+
                                                                "BY AN ARTIFICIAL INTELLIGENCE CREATED DURING THE SHADOW WARS.";break;
                // Like its neighbours, this page uses no \n, so any line breaking comes from the
                // text element that shows it and not from the string. Its length decides how much
                // of that element it fills.
                case("HQ32"):                           result="TO CHANGE THE BALANCE OF POWER THE A.I. CREATED A MACHINE ARMY, "+
                                                                "FORCING THE ORGANIC BEINGS ARMIES TO TAKE A DEFENSIVE STANCE.";break;
                case("HQ41"):                           result="A FRAGILE PEACE LASTED UNTIL THAT MYSTERIOUS TOWERS CREATED "+
                                                                "BY THE SHADOWS YEARS AGO WERE DISCOVERED.";break;
                case("HQ42"):                           result="THE TOWERS WERE SUPERCOMPUTERS AND THEIR DATA COULD CHANGE "+
                                                                "THE BALANCE OF POWER BETWEEN HUMANS, ZAMORIANS AND MACHINES.";break;
                case("HQ51"):                           result="SQUADS OF MILITARY HACKERS WERE TRAINED TO ACESS THE TOWER "+
                                                                "AND COLLECT ALL SHADOW DATA POSSIBLE.";break;
                case("HQ52"):                           result="NOW THE MOST SKILLED LEADERS OF GALAXY ARE TAKING YOUR "+
                                                                "TROOPS TO THE BATTLE THAT CAN END THE WAR.";break;
                                               
                //END 
                case("END LANDFORD 11"):                result="WITH THE COLLECTED SHADOW DATA, LANDFORD HOPE TO LEARN "+
                                                                "MORE ABOUT THE SHADOWS AND THEIR INTENTIONS.";break;
                // Ending keys contain spaces and an uppercase captain name, unlike the camel-case
                // Win keys. Each of the nine captains has the suffixes 11, 12 and 21, which makes
                // 27 ending keys. Spacing must match exactly: "END LANDFORD 11" matches, while
                // "END LANDFORD  11" or "END_LANDFORD_11" reaches default and returns an empty
                // string.
                case("END LANDFORD 12"):                result="HE BELIEVES THAT THEY WILL RETURN AND WHEN THIS HAPPEN "+
                                                                "ALL SPIECIES MUST BE THOGHETER TO FIGHT THIS MENEACE.";break;    
                // No captain has a 22 entry or any suffix beyond these three. "END LANDFORD 22"
                // reaches default and returns an empty string in both languages.
                case("END LANDFORD 21"):                result="IF THE BATTLE BETWEEN HUMANS, ZAMORIANS AND MACHINES CONTINUES "+
                                                                "THE VICTORY OF SHADOWS IS CERTAIN.";break;
                                         
                // The captain part of these keys is the uppercase name alone, KALYA here, with no
                // title. The biography keys start with Full instead, so the same captain is named
                // differently in each key family.
                case("END KALYA 11"):                   result="IN THE BATTLE AGAINST A UNKNOWN ENEMY THE CHANCES OF VICTORY ARE "+
                                                                "FEW. THE STUDY OF THE SHADOW DATA MUST BE A PRIORITY.";break;
                case("END KALYA 12"):                   result="KALYA HOPES THAT MORE INFORMATION ABOUT THE SHADOWS CAN REVEAL A "+
                                                                "DIPLOMATIC SOLUTION TO THE CONFRONT AND REVEAL WHY THEY CAME.";break;
                case("END KALYA 21"):                   result="THE BATTLE AGAINST THE TOWER GUARDIANS REVEAL THAT THE SHADOWS "+
                                                                "ARE STUDYING THE HUMANITY. FOR WHICH REASON, NO ONE CAN SAY.";break;
                    
                case("END CLAUS 11"):                   result="CAPTAIN CLAUS COMPLETED HIS MISSION AS WAS PREDICTED. THE ANALYSIS "+
                                                                "OF THE SHADOW DATA WILL STRENGTHEN THE ALLIANCE.";break;
                case("END CLAUS 12"):                   result="HIS HEROIC DEEDS ARE SPREAD BY ALL COLONIES AND EACH REALIZATION "+
                                                                "MAKES HIM CLOSEST TO BE A LEGEND.";break;
                case("END CLAUS 21"):                   result="NO ONE KNOWS MUCH ABOUT THE SHADOWS UNTIL NOW BUT WHEN THEY RESOLVE "+
                                                                "TO SHOW UP AGAIN THE ALLIANCE OF ORION WILL BE PREPARED.";break;
                
                // The key uses the single word LETHAL even though the biography shows LETHAL STAR.
                // Likewise the Zark keys further down use ZARK alone, not ZARK SLAAV. A key built
                // from a captain's full display name would therefore miss.
                case("END LETHAL 11"):                  result="FOR YEARS THE HOMEWORLD OF THE MERCENARY KNOWN AS LETHAL STAR "+
                                                                "SUFFERS IN THE HANDS OF THE ORION ALLIANCE AND HIS HIGH TAXES.";break;
                case("END LETHAL 12"):                  result="THE ZAMORIAN EMPIRE REALIZED THE OPORTUNITY AND OFFERED A "+
                                                                "GENEROUS REWARD FOR ANY SHADOW DATA.";break;
                case("END LETHAL 21"):                  result="WITH THE REWARD LETHAL STAR WILL BE ABLE OF MODERNIZE YOUR STAR "+
                                                                "FLEET AND YOUR WORLD WILL HAVE NO NEED FOR THE ALLIANCE STAR GATE.";break;
                
                case("END BORK 11"):                    result="THE ORION ALLIANCE ALWAYS FEARED THE STRENGTH OF THE ZAMORIAN EMPIRE "+
                                                                "AND NEVER COOPERATED FOR THEIR SPREADING IN THE GALAXY.";break;
                case("END BORK 12"):                    result="WITH THE TECHNOLOGY OF SHADOWS SHIPS THE ZAMORIAN EMPIRE WAS "+
                                                                "ABLE TO RAISE YOUR POWER TO THE SAME LEVEL OF THE ORION ALLIANCE.";break;
                case("END BORK 21"):                    result="WITH THE NEW SHADOW DATA, THE EMPIRE POWER WILL GROW EVEN MORE "+
                                                                "AND THE MANKIND CANNOT PREVENT THE EXPANSION OF THEIR DOMAINS.";break; 
                
                // This literal ends with no closing full stop, while END ZARK 12 ends with a space
                // after its dots. Each string is returned exactly as written, spaces and
                // punctuation included.
                case("END ZARK 11"):                    result="ALWAYS OPPORTUNITIES ARISE IN TIMES OF WAR FOR THOSE THAT ARE "+
                                                                "READY TO TAKE RISKS";break;
                case("END ZARK 12"):                    result="WEAPONS, VEHICLES, SOLDIERS AND ENERGY CRYSTALS ARE VALUABLE "+
                                                                "RESOURCES IN CONFLICT TIMES. BUT THIS WAR IS DIFFERENT . . . ";break;
                case("END ZARK 21"):                    result="NOTHING WORTH MORE THAN THE SHADOW DATA AND WITH THEM IN "+
                                                                "POSSESSION OF ZARK SLAAV, HE BECAME RICHER THAN EVER.";break;
                
                case("END OMEGA 11"):                   result="AS MACHINES THEIR PURPOSE IS SERVE THEIR CREATORS. BUT WHAT "+
                                                                "TO DO WHEN THEY START TO DESTROY EACH OTHER?";break;
                case("END OMEGA 12"):                   result="FORCED TO FIGHT AGAINST THE BIOLOGICAL BEINGS TO PROTECT THEM "+
                                                                "FROM THEIR MADNESS, THE MACHINES NOW ARE SEEN AS A MENACE.";break;
                case("END OMEGA 21"):                   result="THE BIOLOGICAL BEINGS CANNOT LIVE IN HARMONY, THE SOLUTION IS "+
                                                                "DEPRIVE THEM OF THEIR FREEDOM UNTIL THEY LEARN TO USE IT.";break; 
                
                case("END ALPHA 11"):                   result="IF THE SHADOW DATA FALLS IN WRONG HANDS THE RESULT WILL BE "+
                                                                "ONLY MORE DESTRUCTION. THE MACHINE LEGION MUST ACT!";break;
                case("END ALPHA 12"):                   result="THE KNOWLEDGE MUST BE USED TO END THE WAR THAT OTHERWISE "+
                                                                "WOULD END IN A CATASTROPHIC WAY.";break;
                case("END ALPHA 21"):                   result="IN THE END, THE PEACEFUL COLONIES WILL HAVE THE PROTECTION OF "+
                                                                "THE MACHINES, THE OTHERS WILL BE FORCED TO ACCEPT THE PEACE!";break; 
                                
                case("END DLINIA 11"):                   result="DLINIA LEADED THE RESEARCH TEAM THAT DEVELOPED THE ARTIFICIAL "+
                                                                "INTELLIGENCE THAT FOUGHT AGAINST THE SHADOW HACKERS";break;
                case("END DLINIA 12"):                   result="BUT SHE WAS RESPONSIBLE WHEN THE MACHINE LEGION TURNED AGAINST "+
                                                                "THE ORION ALLIANCE. SHE FLED TO JOIN THE MACHINE LEGION.";break;
                case("END DLINIA 21"):                   result="SHE NOTICED THAT HER CREATION WANTED THE END OF WAR, THEN DLINIA "+
                                                                "STARTED TO COOPERATE WITH THE LEGION OF MACHINES.";break; 
                
                // The bare key "END" is separate from the captain ending keys. Matching is by
                // whole string, so "END" never matches as a prefix of "END LANDFORD 11", and the
                // reverse does not happen either.
                case("END"):                    result="THANK YOU FOR PLAY BATTLERAY ARMIES!";break; 
                    
                    
                //INSTRUCTIONS
                
                case("OBJECTIVE"):                   result="OBJECTIVE:\n\nIN BATTLERAY ARMIES YOU TAKE THE ROLE OF A CAPTAIN OF A TROOP IN A DISTANT FUTURE."+
                                                           "YOUR MISSION IS COLLECT THE SHADOW DATA FROM THE SHADOW TOWERS.\n\n"+
                                                           "TO WIN THE BATTLE IS NECESSARY TO MANAGE THE ENERGY USED TO TELEPORT SOLDIERS AND SUPPLIES TO THE BATTLEFIELD.\n\n"+
                                                           "WINNING CONDITIONS:\n"+
                                                           "-> COLLECT 100% OF SHADOW DATA BEFORE THE ENEMY ARMIY.\n\n"+
                                                           "-> HAVE MORE SHADOW DATA THAN YOUR ENEMY WHEN THE TIME ENDS.";break;
                
                // Instruction pages use uppercase keys: OBJECTIVE, ENERGY, ARMORED, SUPPORT,
                // ARTILLERY, SUPPLY and CAPTAIN. Each page is several paragraphs split by \n\n,
                // with list items starting with "->", so the text element that shows them must
                // allow many lines.
                case("ENERGY"):                      result="ENERGY:\n\nTHERE ARE THREE TYPES OF ENERGYS:\n\n"+
                                                            "-> GREEN ENERGY: TELEPORT ARMORED UNITS AND RECOVER UNCONSCIOUS UNITS.\n\n"+
                                                            "-> RED ENERGY: TELEPORT SUPPORT UNITS AND NANOKITS.\n\n"+
                                                            "-> BLUE ENERGY: TELEPORT ARTILLERY UNITS AND E.M.P. LAUNCHERS.\n\n"+
                                                            "YOU RECEIVE ONE POINT OF EACH TYPE OF ENERGY PER SECOND. "+
                                                            "EACH CAPTAIN START WITH A SPECIFIC AMOUNT OF ENERGY.";break;
                
                // ARMORED, SUPPORT and ARTILLERY return full help pages, while frontline, support
                // and longrange further down return short labels. They are separate literals, so
                // editing a page leaves the matching label unchanged, and the other way round.
                case("ARMORED"):                        result="ARMORED UNITS:\n\nSOLDIERS WEARING A HEAVY BATTLE ARMOR ABLE TO ENDURE MORE ATTACKS AND PROTECT ALLIES.\n\n"+
                                                               "ARMORED UNITS CANNOT ATTACK HACKERS, SUPPORT OR ARTILLERY UNITS WHEN THE OPPONENT HAVE AT LEAST ONE ARMORED UNIT IN FIELD.\n\n"+
                                                               "ZAMORIAN ARMORED SOLDIERS CAN REGENERATE A BIT OF RESISTANCE EVERY SECOND.\n\n"+
                                                               "MACHINES HAVE THE HIGHEST  DEFENSE AND RECEIVE LESS DAMAGE, BUT HAVE LESS RESISTANCE.";break;
                                                               
                case("SUPPORT"):                       result="SUPPORT UNTS:\n\nSUPPORT UNITS HEAL THE RESISTENCE OF ALLIED UNITS.\n\n"+
                                                                "ZAMORIANS SUPPORT UNITS INCREASE THE ATTACK AND DEFENSE OF ALLIES WHILE HEALING THEM.\n\n"+
                                                                "THE STRONGEST UNIT FROM ORION ALLIANCE CAN REMOVE BAD STATUS, CAST BY THE MACHINE ARTILLERY, FROM A ALLY WHILE HEALING. \n\n"+
                                                                "THE STRONGEST UNIT FROM MACHINE LEGION CAN RECOVER UNCONSCIOUS ALLIES.";break;
                
                case("ARTILLERY"):                       result="ARTILLERY UNITS:\n\nLONG RANGE UNITS HAVE THE HIGHEST DAMAGE, BUT HAVE LOW DEFENSE AND RESISTANCE.\n\n"+
                                                                "ARTILLERY UNITS CAN ATTACK ANY ENEMY EVEN IF EXIST ARMORED UNITS IN THE BATTLEFIELD.\n\n"+
                                                                "THE MACHINE ARTILLERY REDUCE THE ATTACK AND DEFENSE OF TARGETED UNITS.";break;
                
                // Figures in the help text, such as 40%, three seconds and half resistance, are
                // plain literal text. They are not read from game settings, so a change to those
                // rules needs a matching text change in both language tables.
                case("SUPPLY"):                      result="SUPPLY:\n\nIN THE BATTLE MENU THERE ARE THREE BUTTONS OF SUPPLY:\n\n"+
                                                            "-> RECOVER: WHEN THE RESISTANCE OF A UNIT REACHES ZERO HE STAY UNCONSCIOUS FOR THREE SECONDS BEFORE AND THEN IS REMOVED FROM BATTLEFIELD. "+
                                                            "USING THE RECOVER THE UNIT WILL RETURN TO COMBAT WITH HALF OF YOUR RESISTANCE.\n\n"+
                                                            "-> NANOKIT : RESTORE 40% RESISTANCE OF THE MOST DAMAGED UNIT.\n\n"+
                                                            "-> E.M.P. : THE ELECTROMAGNETIC PULSE WILL MAKE THE ENEMY ARMY LOSE SHADOW DATA.";break;
                
                // The 1% in the last paragraph is, like every figure in these pages, only
                // characters in a constant string. The method does no formatting or calculation on
                // any value it returns.
                case("CAPTAIN"):                result="CAPTAIN:\n\nEACH CAPTAIN COMMANDS A LIMITED AMOUNT OF EACH TYPE OF UNIT.\n\n"+
                                                        "THE FACTION OF THE CAPTAIN DETERMINATE WHICH UNITS HE CONTROLS.\n\n"+
                                                        "THE CHOOSEN CAPTAIN WILL BEGIN THE BATTLE WITH A SPECIFIC AMOUNT OF ENERGY.\n\n"+
                                                        "TO WIN THE BATTLE THE CAPTAIN NEED TO CREATE A HACKER UNIT AND PROTECT HIM UNTIL HE ACQUIRE 100% OF SHADOW DATA.\n\n"+
                                                        "A HACKER UNIT LOSES 1% OF SHADOW DATA WHEN RECEIVE A ATTACK.";break;
                
                
                //MENU
                case("resumeWarning"):              result="YOU WILL LOSE DATA PREVIOUSLY SAVED! START A NEW CAMPAING?";break;
                // Keys are matched exactly as spelled, so this entry is reached only with
                // "campaing" written as it is in this label. Any other spelling gets an empty
                // string.
                case("campaing"):                   result="CAMPAING";break;
                case("skirmish"):                   result="SKIRMISH";break;
                // resume and Continue are separate keys with different English text, RESUME and
                // CONTINUE. In Portuguese both map to CONTINUAR, so two keys can share a
                // translation in one language and differ in another.
                case("resume"):                     result="RESUME";break;
                
                case("instructions"):               result="INSTRUCTIONS";break;
                
                case("quit"):                       result="QUIT";break;
                    
                case("startTap"):                   result="TAP TO START";break;
                
                case("back"):                       result="BACK";break;
                
                // A \n between each letter puts one letter on each line, so the label reads top to
                // bottom. The Portuguese skip is also four lines, but the Portuguese next below is
                // seven lines against four in English, so the element showing it needs room for
                // the longer one.
                case("skip"):                       result="S\nK\nI\nP";break;
                
                case("next"):                       result="N\nE\nX\nT";break;
                
                case("confirm"):                    result="CONFIRM";break;
                
                // Differs from SelectCaptain further down only in the case of its first letter.
                // This one splits the label over two lines with \n, and the other keeps SELECT
                // CAPTAIN on one line; both exist in each language.
                case("selectCaptain"):              result="SELECT\nCAPTAIN";break;
                
                case("mainMenu"):                   result="MAIN\nMENU";break;
                case("emp"):                        result="E.M.P.";break;
                case("recover"):                    result="RECOVER";break;
                
                // Like mainMenu and selectCaptain, this two-word label is split by \n into two
                // lines. The Portuguese forms keep the same two-line shape.
                case("tryAgain"):                   result="TRY\nAGAIN";break;
                
                // frontline, support and longrange end in a space, like stage, so a value joined
                // after them stays separated: "ARMORED UNITS " + 3 gives "ARMORED UNITS 3".
                case("frontline"):                  result="ARMORED UNITS ";break;
                
                case("support"):                    result="SUPPORT UNITS ";break;
                
                case("longrange"):                  result="ARTILLERY UNITS ";break;
                
                case("StartBattle"):                result="START BATTLE";break;
                
                // Soundon and Musicon return the same fixed ON wording whatever the sound or music
                // setting is. The method reads only the language from SysData, so the returned
                // text cannot show the current state.
                case("Soundon"):                    result="SOUND ON";break;
                case("Musicon"):                    result="MUSIC ON";break;
                
                case("Language"):                   result="LANGUAGE";break;
                
                // Credits is one string with headings and entries split by blank lines. The
                // Portuguese entry keeps the same layout and translates only the headings.
                case("Credits"):                    result="CREDITS\n\nCREATED BY\n\nJ. SAMPLE\n\nMUSIC BY\n\n COMPOSER\n\nhttp://www.music.example";break;
                
                case("fullwarning"):                 result="CHARACTER AVAILABLE IN FULL VERSION OF THE GAME!";break;
                
                //DEMO
                
                case("SelectCaptain"):                result="SELECT CAPTAIN";break;    
                // Warning, full, close and SelectCaptain sit under the DEMO heading, but that
                // heading is only a comment. The method checks no condition besides language and
                // key, so they are looked up and returned exactly like every other key.
                case("Warning"):                       result="WARNING!";break; 
            case("full"):                       result="FULL VERSION";break; 
                case("close"):                       result="CLOSE";break; 
                // Any key not listed here, including null and the empty string, ends up here and
                // gets string.Empty rather than null. A caller can therefore tell an unknown key
                // (empty) from an unsupported language (null, from the initial value).
                default : result = string.Empty; break;
            }
        }
      ////////////////
      ////////////PORTUGUESE
      ////////////
      if(data.GetLanguage() == EnumLanguage.portugueseBR)
      {
            // Portuguese table, with the same keys in the same order as the English one. A key
            // added to only one switch returns an empty string in the other language. This if is
            // separate, not an else, so GetLanguage is called a second time. With englishUS set
            // this test is false and the English result is kept.
            switch(s)
            {
                //ENDING TEXT
                case("landfordWin1"):               result="Nosso verdadeiro inimigo são as Sombras!";break;
                case("landfordWin2"):               result="A tragédia de Tau Ceti V não irá se repetir!";break;
                case("landfordWin3"):               result="Este é o poder da Aliança de Órion";break;

                // The \n in the middle of this quote mirrors the English entry, so the Portuguese
                // quote also shows on two lines.
                case("clausWin1"):                  result="Incrível! Agora lute pra valer!\nO quê?! Você lutou sério?";break;
                case("clausWin2"):                  result="Quando precisar de um herói é só me chamar!";break;
                case("clausWin3"):                  result="Fui feito para ser o melhor!";break;
                
                case("borkWin1"):                   result="Dê-me uma boa luta e o recompensarei com uma morte rápida!";break;
                case("borkWin2"):                   result="Não fazemos prisioneiros! Já temos escravos o suficiente!";break;
                case("borkWin3"):                   result="Para um guerreiro zamoriano, a paz é insuportável!";break;
                
                case("kalyaWin1"):                  result="Agora, vamos começar as negociações de paz!";break;
                case("kalyaWin2"):                  result="Na próxima vez, tente conversar ao invés de lutar!";break;
                case("kalyaWin3"):                  result="Eu acho que o universo é grande o suficiente para todos . . .";break;
                
                case("dliniaWin1"):                 result="Eu sei o que você está pensando!";break;
                case("dliniaWin2"):                 result="Mentes unidas não podem ser vencidas!";break;
                case("dliniaWin3"):                 result="Você não pode esconder seus segredos de mim!";break;
                
                case("zarkWin1"):                   result="Assistir sua derrota não tem preço!";break;
                case("zarkWin2"):                   result="Aqui! Tome uns trocados e vá embora!";break;
                case("zarkWin3"):                   result="Seu planeta está à venda?";break;
                
                case("lethalWin1"):                 result="A Aliança irá cair!";break;
                case("lethalWin2"):                 result="Ninguém mais nos controla";break;
                case("lethalWin3"):                 result="Isto pertence a mim agora!";break;
                
                case("omegaWin1"):                  result="Sua vitória é improvável!";break;
                case("omegaWin2"):                  result="Renda-se agora!";break;
                // Like every entry, this literal is returned unchanged. The percent sign is not
                // treated as a format marker because no formatting call touches the result.
                case("omegaWin3"):                  result="Nível de hostilidade biológia: 0 %";break;

                case("alphaWin1"):                  result="Vocês não podem matar algo que não está vivo.";break;
                case("alphaWin2"):                  result="A guerra não é lógica.";break;
                case("alphaWin3"):                  result="Desativem suas armas!";break;
                
                case("NextBattle"):                result="PRÓXIMA BATALHA";break;
                case("Continue"):                  result="CONTINUAR";break;
                
                case("winner"):                      result="-= VENCEDOR =-";break;
                // The Portuguese loser banner is a longer phrase than the English one, 17
                // characters against 11 including the "-=" and "=-" marks. A text element sized
                // for the English banner needs room for this one.
                case("Loser"):                      result="-= VOCÊ PERDEU =-";break;
                
                case("stage"):                      result="FASE ";break;

                //BIO
                case("FullLandford"):                   result="CAPITÃO LANDFORD:\nHERÓI DA GUERRA DAS SOMBRAS. PRIMEIRO HUMANO A VIAJAR MAIS RÁPIDO QUE A LUZ A BORDO DO CAÇA ESTELAR BATTLERAY."+
                                                                "\n\nFACÇÃO: ALIANÇA DE ÓRION    RAÇA: HUMANO"+
                                                                "\n\nUNIDADES: 3 BLINDADO - 2 SUPORTE - 2 ARTILHARIA";break;
                // The title here is CAPITÃ, while Landford's biography uses CAPITÃO. The titles
                // are written into each literal, and nothing in the method builds them from other
                // data.
                case("FullKalya"):                      result="CAPITÃ KALYA:\nDIPLOMATA E ESPECIALISTA EM XENOBIOLOGIA QUE PREVINIU DIVERSOS CONFLITOS ARMADOS ENTRE AS COLÔNIAS DA ALIANÇA."+
                                                                "\n\nFACÇÃO: ALIANÇA DE ÓRION    RAÇA: HUMANA"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 3 SUPORTE - 2 ARTILHARIA";break;
                case("FullClaus"):                      result="CAPITÃO CLAUS:\nSOLDADO CRIADO PELA ENGENHARIA GENÉTICA PARA SUPERAR AS CAPACIDADES DO HUMANO CONVENCIONAL."+
                                                                "\n\nFACÇÃO: ALIANÇA DE ÓRION    RAÇA: NEO HUMANO"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 2 SUPORTE - 3 ARTILHARIA";break;
                // This biography starts with the name and no title, while its English entry starts
                // with CAPTAIN. The first block still ends with a colon and \n, so the three-block
                // layout is the same as in the other biographies.
                case("FullLethal"):                     result="LETHAL STAR:\nLÍDER DE UM HABILIDOSO GRUPO DE MERCENÁRIOS QUE REALIZA MISSÕES PARA QUEM PUDER PAGAR SEU PREÇO."+
                                                                "\n\nFACÇÃO: IMPÉRIO ZAMORIANO    RAÇA: HUMANA"+
                                                                "\n\nUNIDADES: 3 BLINDADO - 2 SUPORTE - 2 ARTILHARIA";break;
                case("FullBork"):                       result="CAPITÃO BORK:\nGUERREIRO VETERANO DO IMPÉRIO ZAMORIANO QUE LUTOU NA GUERRA DAS SOMBRAS A BORDO DO CAÇA ESTELAR LASERMARK."+
                                                                "\n\nFACÇÃO: IMPÉRIO ZAMORIANO    RAÇA: ZAMORIANO"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 3 SUPORTE - 2 ARTILHARIA";break;
                case("FullZark"):                       result="CAPITÃO ZARK SLAAV:\nMERCADOR GANANCIOSO QUE FEZ FORTUNA NEGOCIANDO ARTEFADOS DAS SOMBRAS ILEGAIS NO MERCADO NEGRO."+
                                                                "\n\nFACÇÃO: IMPÉRIO ZAMORIANO    RAÇA: ZAMORIANO"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 2 SUPORTE - 3 ARTILHARIA";break;
                case("FullOmega"):                      result="CAPITÃ OMEGA:\nMÁQUINA CRIADA PARA INTIMIDAR FORÇAS HOSTIS COM SEU GRANDE PODER OFENSIVO E TÁTICAS DE COMBATE AVANÇADAS."+
                                                                "\n\nFACÇÃO: LEGIÃO DAS MÁQUINAS    RAÇA: MÁQUINA"+
                                                                "\n\nUNIDADES: 3 BLINDADO - 2 SUPORTE - 2 ARTILHARIA";break;
                case("FullAlpha"):                      result="CAPITÃ ALPHA:\nMÁQUINA RESPONSÁVEL PELA DEFESA DAS COLÔNIAS PACÍFICAS SOB A PROTEÇÃO DA LEGIÃO DAS MÁQUINAS."+
                                                                "\n\nFACÇÃO: LEGIÃO DAS MÁQUINAS    RAÇA: MÁQUINA"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 3 SUPORTE - 2 ARTILHARIA";break;
                case("FullDlinia"):                     result="CAPITÃ DLINIA:\nFANTASMA EXILADA QUE CRIOU A INTELIGÊNCIA ARTIFICIAL QUE AGORA COMANDA A LEGIÃO DAS MÁQUINAS."+
                                                                "\n\nFACÇÃO: LEGIÃO DAS MÁQUINAS    RAÇA: FANTASMA"+
                                                                "\n\nUNIDADES: 2 BLINDADO - 2 SUPORTE - 3 ARTILHARIA";break;
                
                //HQ
                case("HQ11"):                           result="QUANDO A GUERRA DAS SOMBRAS TERMINOU, A ALIANÇA DE ÓRION TENTOU "+
                                                                "COLETAR TODA TECNOLOGIA ALIENÍGENA REMANESCENTE.";break;
                case("HQ12"):                           result="A PAZ ERA POSSÍVEL PORQUE TODAS AS CIVILIZAÇÕES DEPENDIAM "+
                                                                "DOS PORTAIS ESTELARES DA ALIANÇA PARA REALIZAR A VIAGEM ESPACIAL.";break;
                case("HQ21"):                           result="MAS O PODEROSO IMPÉRIO ZAMORIANO FOI CAPAZ DE REALIZAR "+
                                                                "ENGENHARIA REVERSA NO SISTEMA DE PROPULSÃO DAS SOMBRAS.";break; 
                case("HQ22"):                           result="A FROTA ESTELAR ZAMORIANA ATACOU AS COLÔNIAS DA ALIANÇA "+
                                                                "ALMEJANDO SE TORNAR A ÚNICA FORÇA A DOMINAR A VIAGEM ESPACIAL.";break;
                case("HQ31"):                           result="ESTA GUERRA AMEAÇAVA EXTINGUIR TODA A VIDA BIOLÓGICA, MAS FOI PREVISTA "+
                                                                "POR UMA I.A. CONSTRUÍDA DURANTE A GUERRA DAS SOMBRAS.";break;
                case("HQ32"):                           result="PARA ALTERAR A BALANÇA DE PODER A I.A. CRIOU UM EXÉRCITO DE MÁQUINAS "+
                                                                "FORÇANDO OS SERES ORGÂNICOS A ADOTAREM UMA POSTURA DEFENSIVA.";break;
                case("HQ41"):                           result="UMA FRÁGIL PAZ DUROU ATÉ QUE MISTERIOSAS TORRES CRIADAS "+
                                                                "PELAS SOMBRAS ANOS ATRÁS FORAM DESCOBERTAS.";break;
                case("HQ42"):                           result="AS TORRES ERAM SUPERCOMPUTADORES E SEUS DADOS PODERIAM "+
                                                                "ALTERAR O EQUILÍBRIO DE PODER ENTRE HUMANOS, ZAMORIANOS E MÁQUINAS.";break;
                case("HQ51"):                           result="ESQUADRÕES DE HACKERS MILITARES FORAM TREINADOS PARA ACESSAR A TORRE "+
                                                                "E COLETAR A MAIOR QUANTIDADE DE DADOS DAS SOMBRAS POSSÍVEL.";break;
                case("HQ52"):                           result="AGORA OS MAIS HABILIDOSOS LÍDERES DA GALÁXIA ESTÃO LEVANDO "+
                                                                "SUAS TROPAS PARA A BATALHA QUE PODE POR UM FIM NA GUERRA.";break;
                                               
                //END 
                case("END LANDFORD 11"):                 result="COM OS DADOS DAS SOMBRAS COLETADOS, LANDFORD ESPERA DESCOBRIR "+
                                                                "MAIS SOBRE AS SOMBRAS E SUAS INTENÇÕES.";break;
                // Each Portuguese ending page is split into two literals like its English entry
                // and is returned under the same key. The two languages' pages need not be
                // word-for-word matches; they only share the key.
                case("END LANDFORD 12"):                 result="ELE ACREDITA QUE AS SOMBRAS RETORNARÃO E QUANDO ACONTECER "+
                                                                "TODAS AS ESPÉCIES DEVERÃO SE UNIR PARA ENFRENTAR ESTA AMEAÇA.";break;
                case("END LANDFORD 21"):                result="CASO A BATALHA ENTRE HUMANOS, ZAMORIANOS E MÁQUINAS CONTINUE "+
                                                                "A VITÓRIA DAS SOMBRAS É CERTA . . .";break;
                         
                                         
                case("END KALYA 11"):                   result="NA BATALHA CONTRA UM INIMIGO DESCONHECIDO AS CHANCES DE VITÓRIA "+
                                                                "SÃO ESCASSAS. O ESTUDO DOS DADOS DAS SOMBRAS DEVE SER PRIORIDADE.";break;
                case("END KALYA 12"):                   result="HÁ ESPERANÇA QUE AS DESCOBERTAS REVELEM UMA SOLUÇÃO DIPLOMÁTICA "+
                                                                "PARA OS CONFLITOS E A RAZÃO PELA QUAL AS SOMBRAS SURGIRAM.";break;
                case("END KALYA 21"):                   result="A BATALHA CONTRA OS GUARDIÕES DAS TORRES MOSTROU QUE AS SOMBRAS "+
                                                                "ESTÃO ESTUDANDO A HUMANIDADE. PARA QUAL FIM, NINGUÉM PODE AFIRMAR.";break;
                    
                case("END CLAUS 11"):                   result="COMO PREVISTO, O CAPITÃO CLAUS CUMPRIU SUA MISSÃO PERMITINDO QUE"+
                                                                "A ALIANÇA DE ÓRION SE ANALISASSE OS DADOS DAS SOMBRAS.";break;
                case("END CLAUS 12"):                   result="SEUS FEITOS HERÓICOS SÃO MENCIONADOS POR TODAS COLÔNIAS E A CADA "+
                                                                "REALIZAÇÃO, CLAUS SE APROXIMA MAIS DE SE TORNAR UMA LENDA.";break;
                case("END CLAUS 21"):                   result="POUCO SE SABE SOBRE AS SOMBRAS, MAS QUANDO RESOLVEREM "+
                                                                "APARECER NOVAMENTE, A ALIANÇA DE ÓRION ESTARÁ PREPARADA.";break;
                
                case("END LETHAL 11"):                  result="DURANTE ANOS O PLANETA NATAL DA MERCENÁRIA LETHAL STAR SOFREU NAS MÃOS "+
                                                                "DA ALIANÇA DE ÓRION QUE OPRIME SEU MUNDO COM ALTOS IMPOSTOS.";break;
                case("END LETHAL 12"):                  result="O IMPÉRIO ZAMORIANO PERCEBEU A OPORTUNIDADE E OFERECEU UMA GENEROSA RECOMPENSA "+
                                                                "PELOS DADOS DAS SOMBRAS COLETADOS.";break;
                case("END LETHAL 21"):                  result="COM A FORTUNA ADQUIRIDA LETHAL STAR IRÁ MODERNIZAR SUA FROTA ESTELAR "+
                                                                "E SEU MUNDO NÃO DEPENDERÁ MAIS DOS PORTAIS DA ALIANÇA.";break;
                
                case("END BORK 11"):                    result="A ALIANÇA SEMPRE TEMEU A FORÇA DO IMPÉRIO ZAMORIANO, POR ISSO TENTOU "+
                                                                "IMPEDIR QUE SEU POVO SE ESPALHASSE PELA GALÁXIA.";break;
                case("END BORK 12"):                    result="AO ADQUIRIR A TECNOLOGIA DAS SOMBRAS OS ZAMORIANOS PELA PRIMEIRA VEZ, FORAM "+
                                                                "CAPAZES DE IGUALAR SEU PODER AO DA ALIANÇA DE ÓRION.";break;
                case("END BORK 21"):                    result="COM OS DADOS DAS SOMBRAS O PODER DO IMPÉRIO CRESCERÁ AINDA MAIS E "+
                                                                "A HUMANIDADE NÃO SERÁ CAPAZ DE IMPEDIR A EXPANSÃO DE SEUS DOMÍNIOS.";break; 
                
                case("END ZARK 11"):                    result="EM TEMPOS DE GUERRA SEMPRE SURGEM DIVERSAS OPORTUNIDADES DE NEGÓCIOS "+
                                                                "PARA AQUELES QUE ESTÃO PREPARADOS PARA SE ARRISCAR.";break;
                case("END ZARK 12"):                    result="ARMAS, VEÍCULOS, SOLDADOS E CRISTAIS DE ENERGIA SÃO RECURSOS DE "+
                                                                "BASTANTE VALOR EM TEMPOS DE GUERRA. ESTE CONFLITO É DIFERENTE ...";break;
                case("END ZARK 21"):                    result="NADA VALE MAIS QUE OS DADOS DAS SOMBRAS E ESTANDO EM POSSE DE "+
                                                                "ZARK SLAAV, ELE SE TORNOU MAIS RICO DO QUE NUNCA.";break;
                
                case("END OMEGA 11"):                   result="COMO MÁQUINAS SEU OBJETIVO É SERVIR SEUS CRIADORES. MAS O QUE "+
                                                                "FAZER QUANDO ELES COMEÇAM A DESTRUIR A SI MESMOS?";break;
                case("END OMEGA 12"):                   result="AS MÁQUINAS LUTARAM CONTRA OS SERES BIOLÓGICOS PARA PROTEGÊ-LOS "+
                                                                "DE SUA PRÓPRIA LOUCURA E AGORA SÃO VISTAS COMO UMA AMEAÇA. ";break;
                case("END OMEGA 21"):                   result="OS SERES BIOLÓGICOS NÃO SÃO CAPAZES DE VIVER EM HARMONIA, ENTÃO "+
                                                                "SERÃO PRIVADOS DE SUA LIBERDADE ATÉ QUE APRENDAM A USÁ-LA."; break; 
                
                case("END ALPHA 11"):                   result="SE OS DADOS DAS SOMBRAS CAÍSSEM EM MÃOS ERRADAS SÓ CRIARIAM "+
                                                                "MAIS DESTRUIÇÃO. TIVEMOS QUE AGIR.";break;
                case("END ALPHA 12"):                   result="USAREMOS O CONHECIMENTO PARA ACABAR COM ESTA GUERRA QUE DE "+
                                                                "OUTRO MODO TERIA RESULTADOS CATASTRÓFICOS.";break;
                case("END ALPHA 21"):                   result="AS COLÔNIAS PACÍFICAS CONTARÃO COM A PROTEÇÃO DAS MÁQUINAS E "+
                                                                "AS QUE RESISTIREM SERÃO FORÇADAS A ACEITAR A PAZ."; break; 
                                
                case("END DLINIA 11"):                  result="DLINIA LIDEROU A EQUIPE DE PESQUISA QUE DESENVOLVEU A INTELIGÊNCIA "+
                                                                "ARTIFICIAL QUE ENFRENTOU O ATAQUE HACKER DAS SOMBRAS.";break;
                case("END DLINIA 12"):                  result="ELA FOI RESPONSABILIZADA QUANDO A LEGIÃO DAS MÁQUINAS SURGIU "+
                                                                "PARA SE OPOR A ALINAÇA. APÓS SER EXILADA, AS MÁQUINAS A ACOLHERAM.";break;
                case("END DLINIA 21"):                  result="AO PERCEBER QUE SUA CRIAÇÃO TINHA COMO ÚNICO OBJETIVO O FIM DA GUERRA, "+
                                                                "DLINIA DECIDIU COOPERAR COM AS MÁQUINAS."; break; 
                
                // The closing key "END" has its own Portuguese text here. As in the English table,
                // it is separate from the captain ending keys.
                case("END"):                    result="OBRIGADO POR JOGAR BATTLERAY ARMIES!"; break; 
                
                                             
                //INSTRUCTIONS
                case("OBJECTIVE"):                  result="OBJETIVO:\n\nEM BATTLERAY ARMIES VOCÊ ASSUME O PAPEL DE UM CAPITÃO DE UMA TROPA EM UM FUTURO DISTANTE. "+
                                                           "SUA MISSÃO É COLETAR OS DADOS DAS SOMBRAS ARMAZENADOS NAS TORRES SOMBRIAS.\n\n"+
                                                           "PARA VENCER A BATALHA É PRECISO ADMINISTRAR O USO DE ENERGIA QUE É USADA PARA TRANSPORTAR TROPAS E SUPRIMENTOS. \n\n"+
                                                           "CONDIÇÕES DE VITÓRIA:\n"+
                                                           "-> COLETAR 100% OS DADOS DAS SOMBRAS ANTES DO EXÉRCITO ADVERSÁRIO.\n\n"+
                                                           "-> TER MAIOR QUANTIDADE DE DADOS DAS SOMBRAS QUANDO O TEMPO ACABAR.";break;
                
                case("ENERGY"):                     result="ENERGIA:\n\nEXISTEM TRÊS TIPOS  DE ENERGIA:\n\n"+
                                                            "-> ENERGIA VERDE: TELEPORTA UNIDADES BLINDADAS E SUPRIMENTOS PARA REVIVER SOLDADOS INCONSCIENTES. \n\n"+
                                                            "-> ENERGIA VERMELHA: TELEPORTA UNIDADES DE SUPORTE E NANOKITS. \n\n"+
                                                            "-> ENERGIA AZUL: TELEPORTA UNIDADES DE ARTILHARIA E PERMITE ATAQUES DE P.E.M. \n\n"+
                                                            "VOCÊ RECEBE UM PONTO DE ENERGIA DE CADA TIPO A CADA SEGUNDO. "+
                                                            "CADA CAPITÃO COMEÇA COM UMA QUANTIDADE DIFERENTE DE ENERGIA.";break;
                
                case("ARMORED"):                        result="UNIDADES BLINDADAS:\n\nSOLDADOS COM ARMADURA DE COMBATE PESADA CAPAZES DE SUPORTAR MAIS ATAQUES E PROTEGER ALIADOS. \n\n"+
                                                               "AS UNIDADES BLINDADAS NÃO PODEM ATACAR UNIDADES HACKER, SUPORTE OU ARTILHARIA ENQUANTO O ADVERSÁRIO POSSUIR UMA UNIDADE BLINDADA EM CAMPO. \n\n"+
                                                               "BLINDADOS ZAMORIANOS REGENERAM PARTE DE SUA RESISTÊNCIA A CADA SEGUNDO E TEM MAIOR RESISTÊCIA. \n\n"+
                                                               "MÁQUINAS TEM MAIOR DEFESA E RECEBEM MENOS DANO, MAS TEM POUCA RESISTÊNCIA.";break;
                                                               
                case("SUPPORT"):                       result="UNIDADES SUPORTE:\n\nUNIDADES SUPORTE RESTAURAM A RESISTÊNCIA DAS UNIDADES ALIADAS.\n\n"+
                                                               "UNIDADES DE SUPORTE ZAMORIANAS AUMENTAM O ATAQUE E A DEFESA DOS ALIADOS QUANDO ESTES SÃO CURADOS. \n\n"+
                                                               "A UNIDADE DE SUPORTE MAIS PODEROSA DA ALIANÇA DE ÓRION REMOVE PENALIDADES IMPOSTAS PELOS ATAQUES DAS MÁQUINAS AO CURAR UM ALIADO. \n\n"+
                                                               "A UNIDADE DE SUPORTE MAIS FORTE DA LEGIÃO DAS MÁQUINAS PODE REVIVER ALIADOS INCONSCIENTES.";break;
                
                case("ARTILLERY"):                      result="ARTILHARIA:\n\nA ARTILHARIA POSSUI ATAQUES PODEROSOS, MAS SUA DEFESA E RESISTÊNCIA SÃO BAIXAS.\n\n"+
                                                               "UMA UNIDADE DE ARTILHARIA PODE ATACAR QUALQUER ADVERSÁRIO MESMO QUE EXISTAM UNIDADES BLINDADAS EM JOGO.\n\n"+
                                                               "ARTILHARIA DAS MÁQUINAS IMPÕEM PENALIDADES NO ATAQUE E NA DEFESA DAS UNIDADES ATINGIDAS.";break;
                
                // The Portuguese supply page has one more sentence in the NANOKIT paragraph than
                // the English page, so the two texts differ in length. The layout with "->" items
                // and \n\n breaks is the same.
                case("SUPPLY"):                     result="SUPRIMENTOS:\n\nNO MENU DE BATALHA EXISTEM TRÊS BOTÕES DE SUPRIMENTOS:\n\n"+
                                                            "-> REVIVER: QUANDO A RESISTÊNCIA DE UMA UNIDADE CHEGA A ZERO, ELA FICA DESACORDADA POR TRÊS SEGUNDOS E ENTÃO É REMOVIDA DE COMBATE. "+
                                                            "REVIVER RESTAURA A UNIDADE COM METADE DA SUA RESISTÊNCIA. \n\n"+
                                                            "-> NANOKIT : RESTAURA 40% DA UNIDADE COM MENOR RESISTÊNCIA. UNIDADES DESACORDADAS NÃO SÃO AFETADAS. \n\n"+
                                                            "-> P.E.M. : PULSO ELETROMAGNÉTICO QUE FARÁ COM QUE O ADVERSÁRIO PERCA DADOS DAS SOMBRAS.";break;
                
                case("CAPTAIN"):                result="CAPITÃO:\n\nCADA CAPITÃO COMANDA UMA QUANTIDADE LIMITADA DE CADA TIPO DE UNIDADE. \n\n"+
                                                        "A FACÇÃO DO CAPITÃO DETERMINA QUAIS UNIDADES ELE CONTROLA. \n\n"+
                                                        "O CAPITÃO ESCOLHIDO IRÁ INICIAR A BATALHA COM UMA QUANTIDADE ESPECÍFICA DE ENERGIA. \n\n"+
                                                        "PARA VENCER A BATALHA O CAPITÃO DEVE CRIAR UMA UNIDADE HACKER E PROTEGÊ-LA ATÉ QUE ESTA ADQUIRA 100% DOS DADOS DAS SOMBRAS. \n\n"+
                                                        "A UNIDADE HACKER PERDE 1% DO DADOS DAS SOMBRAS COLETADOS QUANDO ATINGIDA.";break;
                
                //MENU
                case("resumeWarning"):              result="VOCÊ IRÁ PERDER DADOS SALVOS ANTERIORMENTE. INICIAR NOVA CAMPANHA?";break;
                case("campaing"):                   result="CAMPANHA";break;
                case("skirmish"):                   result="BATALHA";break;
                // Shares its text CONTINUAR with the Continue key above, while in English the two
                // keys give RESUME and CONTINUE. A caller cannot tell the two keys apart from the
                // Portuguese result alone.
                case("resume"):                     result="CONTINUAR";break;
                
                case("instructions"):               result="INSTRUÇÕES";break;
                
                case("quit"):                       result="SAIR";break;
                    
                case("startTap"):                   result="TOQUE PARA INICIAR";break;
                
                case("back"):                       result="VOLTAR";break;
                
                case("skip"):                       result="S\nA\nI\nR";break;
                
                // Seven letters split by \n make this label seven lines tall, three more than the
                // English NEXT.
                case("next"):                       result="A\nV\nA\nN\nÇ\nA\nR";break;
                
                case("confirm"):                    result="CONFIRMAR";break;
                
                case("selectCaptain"):              result="SELECIONAR\nCAPITÃO";break;
                
                case("mainMenu"):                   result="MENU\nPRINCIPAL";break;
                case("emp"):                        result="P.E.M.";break;
                case("recover"):                    result="REVIVER";break;
                
                case("tryAgain"):                   result="TENTAR\nNOVAMENTE";break;
                
                case("frontline"):                  result="UNIDADES BLINDADAS ";break;
                
                case("support"):                    result="UNIDADES SUPORTE ";break;
                
                case("longrange"):                  result="UNIDADES ARTILHARIA ";break;
                
                case("StartBattle"):                result="INICIAR MISSÃO";break;
                
                // As in English, the text is fixed and does not change with the sound setting.
                // Only the language picks which literal comes back.
                case("Soundon"):                    result="SOM LIGAR";break;
                
                case("Musicon"):                    result="MUSICA LIGAR";break;
                
                case("Language"):                   result="IDIOMA";break;
                
                case("Credits"):                    result="CRÉDITOS\n\nCRIADO POR\n\nJ. SAMPLE\n\nMÚSICA POR\n\n COMPOSER\n\nhttp://www.music.example";break;
                
                case("fullwarning"):                 result="PERSONAGEM DISPONÍVEL NA VERSÃO COMPLETA DO JOGO!";break;
                
                //DEMO
                
                case("SelectCaptain"):                result="SELECIONAR CAPITÃO";break;    
                
                // These last entries mirror the English DEMO group key for key. SelectCaptain sits
                // above with no number and Warning, full and close follow, so both tables end with
                // the same four keys before default.
                case("Warning"):                       result="AVISO!";break; 
                
                case("full"):                       result="VERSÃO COMPLETA";break; 
                
                case("close"):                       result="FECHAR";break; 
                // Unmatched keys, null included, get an empty string here too, so within a
                // supported language both tables behave the same on unknown input.
                default : result = string.Empty; break;
            }
        }
      // Returns what the branches left: a table string, an empty string for an unmatched key, or
      // the initial null when the language matched neither test. Example: with portugueseBR set,
      // GetText("back") passes the false English test, matches "back" in the second switch and
      // returns "VOLTAR". With a language other than the two tested, the same call returns null.
      return result;
    }
}
