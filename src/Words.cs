/*
 * Holds the game's user-facing text in public static fields, English by default, so any script can
 * read them as Words.field without a reference to an instance. When a Words component wakes, Awake
 * checks the device language and, for Russian only, SetRussian overwrites the fields with Russian
 * text. The switch goes one way: nothing here restores the English values, and static fields keep
 * their values across scene loads for the rest of the session. Some tables are rewritten element
 * by element and others are replaced by new arrays. That difference matters to any code that kept
 * a reference to a table before the switch.
 */
using UnityEngine;
/// <summary>
/// This is a MonoBehaviour only so that Unity will call Awake, because all the text lives in static
/// fields. The language switch therefore needs at least one instance of this component in a loaded
/// scene; without one, every field keeps its English initializer. Two or more instances simply run
/// SetRussian more than once. That does no harm, because it only assigns fixed values.
/// </summary>
public class Words : MonoBehaviour
{
	/// <summary>
	/// Nine tutorial messages, indices 0 to 8, read by step. SetRussian writes into these same nine
	/// slots instead of building a new array, so a reference to this array taken before the switch
	/// shows the Russian text afterwards. Entry 2 contains the tokens %Good/Evil% and %Ghost
	/// _Type%, and the second token has a space inside it. The Russian entry 2 spells its tokens
	/// differently, so a replacement keyed on the English token text finds nothing once the switch
	/// has run.
	/// </summary>
	public static string[] tutorialDescr = {
		"Welcome to the Shadow Front! Since now your smartphone has become a powerful weapon for the upcoming struggle. Check how it works – raise your device, check the space around you through its screen and try to locate a ghost somewhere close to you!",// ENGLISH
		"So, it’s true – ghosts are around you! And they are not the same. Good ghosts are indicated with blue color, and evil ones with red. Catch one of these wandering souls before they'll disappear!",
		"Your first ghost! It is %Good/Evil% spirit, it’s type is %Ghost _Type%. The Shadow World has been shattered down.  Your own city, as well as entire our world, is filled with the ghosts now. Choose your side. You can help the good spirits and hunt evil ones, or you can take the evil side and pursue the good ghosts. Activate your scanner by tapping on it.",
		"When your scanner is activated, your ghost-detecting abilities become improved. Use it wisely. Now try to detect and catch 5 ghosts!",
		"A ghost of the LEVEL 2 has visited you! But your weapon is only LEVEL 1, so currently you cannot defeat this visitor. It's time to upgrade your arsenal In the shop! Each upgrade of a weapon adds a new level to it.",
		"When you catch ghosts, you get ectoplasm and gold – it is your currency. You will need more powerful weapons and upgrades to deal with them. Buy an upgrade for you blaster – this is quite a wise choice for a hunter. Remember – you can upgrade one weapon many times! Later you can buy another weapon – each has it’s unique abilities.",
		"Your hunt is going well, but it seems that you are out of ammo. Each shot spends some energy, but after then it slowly regenerates. We have a gift for you – as it’s your first time, you can recharge your energy for free.", 
		"Currently your scanner cannot recognize spirits of high levels who are visible only as grey dots. Upgrade the scanner  to be able to locate and catch more powerful ghosts! Also, read the pages of our bestiary to learn more about various kinds of ghosts (you’ll find it in menu).",
		"Congratulations, you have successfully upgraded your weapon one more time! Join the war, hunt the ghosts, improve your skills, upgrade your weapons, and someday you'll become a hero."
	};
	/// <summary>
	/// A rectangular table with one row per ghost kind and five columns: display name, category,
	/// rarity, movement and description. It holds 34 rows, so GetLength(0) is 34 and GetLength(1)
	/// is 5. A rectangular initializer must give every row the same five entries or it will not
	/// compile. Example: ghostInfo[1, 2] is "Legendary" and ghostInfo[1, 3] is "Flying". Row
	/// position is the only key that ties a ghost to its text. Most descriptions end in "\n", which
	/// adds a line break wherever they are shown.
	/// </summary>
	public static string[,] ghostInfo = {
		{"Girl with a book","Human ghost","Rare","Static","One of the children taken by the death while studying (or while being at close proximity to school). The most frequent causes of such deaths are: death under the wheels of the car, falling out of the window, lethal injury during a school eductative visit to the industrial facility. Even after the death they can not accept the fact that there is no more need in studying. They are harmless usually, but sometimes they can eerily recite paragraphs of physics schooltbook in the night.\n"},
		{"Dead bride","Human ghost","Legendary","Flying","Young women who had lost their lives during the wedding ceremony or the preparation for it. The circumstances of their deaths are usually sudden and tragic, and abrupt change of their stance leaves its grim mark on their psyche after death. As a rule, they do not pose a threat, although there have been cases when the dead brides chased males, taking them for their grooms.\n"},
		{"Monk","Human ghost","Usual","Flying","As a result of the fatal combination of dharmas, some Buddhists fail not only to go to nirvana, but even to reincarnate - and they find themselves trapped between worlds, unable to move to the next turn of the wheel of samsara. Nobody can tell what they are feeling in their unenvievable stance, but significantly it can be said that they are not dangerous.\n"},
		{"Prisoner","Ghost of the Subtle World","Usual","Walking","Souls of people who died in dungeons, prisons and oubliettes. These spirits usually gravitate to one of two patterns of behavior: a.) broken and apathetic, or b.) filled with anger and resentment. The second category has a penchant for choosing one living person and constant infliction of suffering to him or her, as if the spirit tried to avenge a grudge against its victim.\n"},
		{"Crying boy","Human ghost","Usual","Static","Typically it is soul of a child who died at the dark or violent circumstances. These ghosts are doomed to experience constantly the same emotions of fear, pain and loneliness, and translate these feelings around. Studies show that this kind of spirit cannot cause any harm to an adult, but its continued presence is capable of irreversibly disturb the minds of children, especially infants and even unborn fetuses.\n"},
		{"Laughing girl","Human ghost","Usual","Static","When children die, their mind, reflected in their souls, stops its development, degrades and starts to follow one looped pattern. Among them, there are those who begins to experience a constant emotion of joy, as if the death tried to compensate their suffering in such a sarcastic way.\n"},
		{"Clown","Human ghost","Usual","Static","Passion to the humor appears to be even stronger than death for some comedians - so they remain in the world of living and continue to perform their jokes, trying to brighten the everyday routine. The problem, however, is that sense of humor of these undead often becomes horribly twisted.\n"},
		{"Skeleton","Ghost of the Subtle World","Epic","Walking","These ghostly remains do not have free will — usually they are merely the result of experiments performed by the self-taught necromancers. The process of manifestation of a ghostly structure in the world of the living begins with the formation of the ectoplasmatic skeletal structures, and this first stage becomes the last if frightened necromancer interrupts the process. Occasionally these ghosts may also spawn spontaneously near the burial sites at a rare combination of natural conditions.\n"},
		{"Earl","Human ghost","Epic","Flying","Some noble aristocrats did not find a place for themselves in a changing world, and found the world of afterlife rather uncomfortable as well. Therefore, they continue to stay on the Earth, close to the familiar world, tending to haunt old buildings with vintage objects, which cause them to a pleasant nostalgia.\n"},
		{"Mummy","Ghost of the Subtle World","Epic","Walking","Extremely old souls on the verge of their collapse. They have forgotten about they human nature centuries ago and now they are motivated just by simple mechanistic reflexes. A contact with living person may completely destroy their fragile structure.\n"},
		{"Beauty","Human ghost","Usual","Flying","There are women who embody the phrase \"death becomes her\" in the very literal sense. Their ghosts do not lose confidence in their beauty and keep trying to attract living men (or, sometimes, women). But gradually, as the ectoplasmatic structure of the ghosts begin to decay, their actions become less conscious and more mechanistic.\n"},
		{"Photographer","Human ghost","Rare","Static","Hardly one of the photographers of the past believed in the old superstition that the photos grab souls. However, some dead photographers are in situation where their souls are compelled to wander restlessly around the world. It is believed that this fate befalls most romantically-minded photographers who are so devotedly inclined to the search for beauty in the world, that they cannot abandon it even after death.\n"},
		{"Horror","Human ghost","Epic","Walking","Ghosts of people who were deprived of life after encountering something very frightening (possibly of otherwordly origin). Fear is their constant posthumous companion, and the liquidation of these souls is the only way to stop their suffering. Researchers advise to be careful, as the entity that had scared these people to death, still can remain in close proximity to its victims.\n"},
		{"Psycho","Ghost of the Subtle World","Usual","Flying","A man whose mind was distorted during the life can undergo even more horrific mental changes after death. In most cases, these crazy ghosts have a destructive and not always predictable effect on the physical world, and multiple ghosts gathered in the same place can even trigger the emergence of stable anomalies. It is strongly recommended to catch this kind of ghosts as soon as possible, and if it is impossible — to stay away from them.\n"},
		{"Woman & child","Human ghost","Rare","Static","Woman & child descr"},
		{"Maid","Human ghost","Rare","Walking","After the death some persons of low social status try to recoup for their miserable life. This is especially true for those who used to work for the people of higher classes and contact with them regularily. Researchers recommend to be alert and ignore the beckoning gestures of these ghosts.\n"},
		{"Elder","Human ghost","Usual","Flying","These people live a monotonous, modest and quiet life. When dead, they do not always notice the changes in the reality that surrounds them, and they may feel for a quite long time that everything goes as always. They tend to be kind and friendly, and gradually these motifs become dominant in their ghostly imprint of the mind.\n"},
		{"Pregnant","Human ghost","Rare","Flying","The ghosts of women who died during pregnancy. Underdeveloped soul of the fetus is a powerful ectoplasmatic anchor linking these women with the material world. Their attitude to living people can vary greatly - depending on the circumstances of their death. However, even if the deceased woman behaves herself kindly, permanent waves of anxiety and fear, that come from the fetus ghost, can eventually drive the mother's ghost crazy.\n"},
		{"Lynx","Animal ghost","Rare","Walking","Researchers pf the paranormal tend to the conclusion that lynx ghosts spawn as a result of rituals performed by the shamans of the Northern Urals and Western Siberia. Similar to their living kin, ghost lynxes rarely show open aggression towards people, but it is not recommended to provoke them.\n"},
		{"Goat","Animal ghost","Legendary","Walking","Ghost goat is one of the few sustainable kinds of animal ghosts. Generally, the spectral power of the goat soul is not sufficient to stay permanently in the physical world. A series of expeditions to the remote areas of Gobi desert is planned by the Zoospiritic department of the Order, and its goal is to check whether there are natural anomalies, which provide stability to the ghostly structures of these animals.\n"},
		{"Cat","Animal ghost","Usual","Walking","After the human, cat is the second of two representatives of the planetary fauna who can easily exist in ghostly form for a very long time. Moreover, unlike human ghosts, feline ones do not show any significant cognitive decline or collapse of the ectoplasmatic brain structure. Apparently, it seems that the ghost cats do not experience much inconvenience with the change of their status from alive to dead.\n"},
		{"Zombie","Ghost of the Subtle World","Epic","Walking","Technically, most of the so-called zombie ghosts are not linked to the Haitian sorcerers and are the results of unsuccessful attempts to bring humans back to life. A soul, reclaimed form the underworld, returns to the body only partially and becomes irreversibly damaged in the process: the core of the personality collapses, leaving only the primitive instincts controlled by the ectoplasmatic copy of the brain stem.\n"},
		{"Samurai","Human ghost","Usual","Static","In any moment of Japanese history you could find some particularly unlucky samurai whose way of life came to end with extreme disgrace. Failure to protect the suzerain from rabid tanuki, losing a game of Go to a five-year child ... Such shame did not allow these samurai to return to their lords and look at their eyes, so they doomed themselves to eternal wandering in the world of the living. Sometimes the journey takes them far away from their native islands.\n"},
		{"Hanged","Ghost of the Subtle World","Rare","Static","Old beliefs say that the rope of hangman brings good luck, but these ghosts prefer to take their rope with themselves. Ther are quite a differend kinds of people among them — they can be suicide persons or sentenced criminals. The nature of death has affected their minds, and their behavior is largely unpredictable.\n"},
		{"Flying Dutchman","Hyperghost","Legendary","Flying","In some rare and exceptional cases not only living things can obtain a ghostly form: non-animated objects, tightly linked with them, can become ghostly as well. The Flying Dutchman is an ectoplasmatic stance of real ship created by the the collective psycho-emotional burst of his dying command. In fact, it is a direct continuation of his crew, inseparably welded with them.\n"},
		{"Pumpkin head","Ghost of the Subtle World","Usual","Static","These twisted entities have a great pleasure intimidating people. Their appearance may vary under the influence of the collective unconscious, reflecting the most common fears and clichés of people in a particular period of history. Experiments on involuntary volunteers showed that these ghosts were able to literally suck the energy out of scared humans. According to researchers from Louisiana branch of the Order, these spirits can be the key to the mysterious extintion of the British colony of Roanoke in the XVI century. The best tactic to counter these aberrations is keeping calm - when a person remains unresponsive, these creatures cannot inflict any direct physical harm.\n"},
		{"Long man","Hyperghost","Epic","Static","Researchers of the Order disagree over whether this type of ghosts has a human origin, or else they are something completely different. The behavior of these entities and their extraordinary power allow to suggest that they are native inhabitants of the ghost world, and they try to mimic the human form but make it not very skillfully. A number of incidents has shown that Long Men can abduct people from the physical plane of existence, so it is vitally important to stay away or else neutralize them whenever possible. In recent years, the number of occurrences of these ghosts has increased significatly, and the Order cannot fully conceal the fact of their existence from the public anymore, so the Plan B was initiated: presentation of the Long Men as the urban legends characters.\n"},
		{"Slimer","Ghost of the Subtle World","Rare","Flying","These small ghosts can be found regularly in the human apartments, but they are completely harmless. According to one hypothesis, these ghosts have never been humans and are just thoughts that have gained independence from mind and evolved under the influence of electromagnetic radiation of household appliances (especially - TVs and refrigerators). Some medieval occultists managed to tame them and use them as familiars or assistants. The Greek branch of the Order is currently conducting research on the subject of whether the daemons of Aristotle were not just speculative concepts, but the similar kind of ghosts.\n"},
		{"Two-faced lady","Hyperghost","Rare","Flying","Two-faced female ghosts are rare, and their origin is almost unknown. They are not hostile and often do not respond to actions of other humans or ghosts. Some experienced hunters treat them with a sense of reverence, believing that these spirits carry a certain symbolism. Image of Two-faced lady with a laurel wreath is the emblem of the Italian branch of the Order. Parapsychologists from the Transylvanian Scientific Department of the Order have a theory that the two-faced ladies are guardians or regulators of the spirit world.\n"},
		{"Zombie prisoner","Ghost of the Subtle World","Usual","Static","Results of sinister experiments where something went totally wrong. Zombie prisoner is a soul that was deliberately damaged, cutting off all unnecessary elements  to make it a perfect ghostly servant. To expedite the process, the victim was kept in captivity and subjected to torture until he or she died. Due to the lack of qualification of some necromancers conducting such rituals, sometimes these ghosts sometimes managed to escape and started to roam the world restlessly. About 650 of these spirits were released simultaneously during the Greifswald Incident of 1945, and not all of them are eliminated to the present moment.\n"},
		{"Deer","Christmas ghost","Usual","Walking","Encountering the ghost of a deer is a rather rare event, but it is always fascinating. Nowadays, meeting with such spirit conjures up thoughts about Christmas, but in ancient times these creatures had a great sacred role in various cultures. In Celtic mythology, these deer were considered the most important animals in the herds of the gods - and hence arises the modern image of Santa Claus in a reindeer sleigh.\n"},
		{"Elve","Christmas ghost","Usual","Walking","\"Elves. Faerie. Fair Folk. Thousands of masks they have, and thou shall not confide in any of them, for thou may fall behind that verge where any semblance of common sense ceases to exist!\"- Demonologist Nathaniel Stirling, 1745. Elves secretly live side by side with humans for many hundreds of years. And though these pointy-eared creatures gained a positive image in popular culture, their true nature remains unchanged. Elven logic and moral values are very different from human, and even under the guise of a jolly Christmas elf you can find a cunning rascal and manipulator.\n"},
		{"Grinch","Christmas ghost","Rare","Static","Ghosts of unidentified humanoid beings that inhabit the wild woods of Europe and North America. Most often they can be found in the times before and after the winter solstice - and, apparently, they were among the dark forces that scared European pagans during holidays such as Samhain and Yule. According to the doubtful notes of an anonymous cryptozoologist from San Francisco, in 1956 Dr. Seuss had stumbled upon such a creature during a skiing trip in Oregon - and this event prompted the writer to the creation of the famous book about the stolen Christmas.\n"},
		{"Santa Claus","Christmas ghost","Rare","Static","Some fictional characters receive such a powerful nourishment from the collective unconscious of people, that even acquire ectoplasmatic form and become, in effect, a kind of ghosts. However, this only applies to the characters in which children believe — the power of adult imagination is just not sufficient enough to materialize anyone.\n"}
	};

	/// <summary>
	/// Three weapon display names, indices 0 to 2. SetRussian assigns a brand-new three-element
	/// array here, so the indices keep their meaning in both languages. A reference to this array
	/// stored before the switch still holds the English names.
	/// </summary>
	public static string[] blasterNames = new string[3]{"Hunter Blaster", "Witch Pendant","Osiris Pyramid"};


	/// <summary>
	/// From here down, each short label is a plain static string field. SetRussian reassigns the
	/// field rather than editing the string, since strings are immutable. A read of Words.ok after
	/// the switch gets the Russian value, but a copy saved into another variable before the switch
	/// keeps the English one.
	/// </summary>
	public static string ok = "ok";
	/// <summary>
	/// Each label from here on is read independently. Adding a new label needs a matching
	/// assignment in SetRussian, or it stays English on Russian devices.
	/// </summary>
	public static string upgrade = "Upgrade";
	public static string shop = "Shop";
	public static string dont_show_again = "Don't show again";

	/// <summary>
	/// A whole sentence rather than a label. It is reassigned in SetRussian like the short labels,
	/// so the same rule about copies taken before the switch applies.
	/// </summary>
	public static string you_cant_catch = "You can not catch this ghost by this blaster";
	/// <summary>
	/// The Russian replacement for this field is the single word for unknown, without the word for
	/// place. Text lengths differ between the languages here and in most fields below.
	/// </summary>
	public static string unknown = "Unknown place";

	public static string hunter = "Hunter";
	public static string profile = "Profile";

	/// <summary>
	/// These four strings go together as a stats block. SetRussian replaces all four, so a screen
	/// built after the switch shows them in one language.
	/// </summary>
	public static string your_stats = "Your stats";
	public static string your_name = "Your name";
	public static string location = "Location";
	public static string ghosts_caught  = "Ghosts caught";

	public static string weapons = "Weapons";
	/// <summary>
	/// Keep the field name culldown exactly as spelled when reading or reassigning it; its English
	/// text speaks of the time to full charge. SetRussian gives it the matching Russian phrase.
	/// </summary>
	public static string culldown = "Full charge takes";
	public static string max_charges = "Maximum energy";
	public static string upgrade_cost = "Upgrade cost";
	/// <summary>
	/// A question string. Its Russian replacement is shorter and phrased around the blaster rather
	/// than a generic weapon.
	/// </summary>
	public static string do_you_want_upgrade = "Do you want upgrade your weapon?";


	/// <summary>
	/// Shop and purchase labels. All four get Russian text in SetRussian, in the same grouping.
	/// </summary>
	public static string gold_shop = "Gold shop";
	public static string gold_coins = "Gold coins";
	public static string remove_ads = "Remove Ads";
	public static string full_pack = "Full pack";

	/// <summary>
	/// Two separate messages, one naming gold and one naming plasma. Each currency shortfall
	/// therefore has its own text, and each has its own Russian replacement.
	/// </summary>
	public static string not_enough_gold = "Not enough gold";
	public static string not_enough_plasma = "Not enough plasma";

	/// <summary>
	/// select and selected are distinct states of the same control text. Both are switched together
	/// in SetRussian, so the pair never mixes languages after the switch.
	/// </summary>
	public static string select = "Select";
	public static string selected = "Selected";

	public static string please_wait = "Please, wait";
	public static string no_cam_found = "Unable to access camera on this device";
	/// <summary>
	/// This message and the next form a pair about low weapon energy. The second one mentions
	/// recharging for plasma or gold. Both are replaced in SetRussian.
	/// </summary>
	public static string your_weapon_has_no_charge = "Your weapon has low energy";
	public static string wait_for_charging_or_recharge = "Wait for charging or recharge your weapon for plasma or gold";
	/// <summary>
	/// type, rarity and state are labels only. The values they sit beside live in ghostInfo and are
	/// translated separately in SetRussian.
	/// </summary>
	public static string type = "Type";
	public static string rarity = "Rarity";
	public static string you_caught = "You caught";
	public static string state = "State";
	/// <summary>
	/// Neither colour string is assigned in SetRussian, so both keep the same value in every
	/// language. Each is an eight-hex-digit code in square brackets rather than words, so it needs
	/// no translation.
	/// </summary>
	public static string color_cyan = "[09A9C2FF]";
	public static string color_white = "[FFFFFFFF]";
	/// <summary>
	/// A full sentence of guidance text, replaced by its Russian version in SetRussian.
	/// </summary>
	public static string you_need_catch_ghost = "You need catch at least one ghost to see information here";

	public static string loading = "Loading";

	/// <summary>
	/// Connection, exit-confirmation and yes/no texts. All five fields from here to no are assigned
	/// near the end of SetRussian, after the ghost table.
	/// </summary>
	public static string check_internet = "Please check your internet connection";
	public static string want_exit = "Do you really want to quit?";
	public static string yes = "Yes";
	public static string no = "No";

	/// <summary>
	/// The "\n" with a space on each side splits the message into two lines. The first line ends in
	/// a space and the second starts with one. The Russian replacement keeps the same layout.
	/// </summary>
	public static string you_caught_new_ghost = "Level up! \n You catched new ghost";
	/// <summary>
	/// SetRussian assigns this field the same "Info" text, so it reads identically in both
	/// languages.
	/// </summary>
	public static string info = "Info";

	/// <summary>
	/// Unity calls Awake once for each instance of this component when it loads. Unity does not fix
	/// the order of Awake calls across different objects unless script execution order is set.
	/// Another script that reads Words fields in its own Awake may therefore still see the English
	/// text.
	/// </summary>
	void Awake(){
		// Application.systemLanguage reports the device's language as a SystemLanguage value. Only
		// the Russian value takes this branch. A device set to German, Ukrainian or Unknown falls
		// through and keeps every English default.
		if (Application.systemLanguage == SystemLanguage.Russian) {
			// Runs on every Awake of every instance. A second instance, or the scene loading
			// again, repeats identical assignments and changes nothing.
			SetRussian ();
		}
	}
	/// <summary>
	/// Overwrites almost every text field with Russian. It leaves only color_cyan and color_white
	/// as they were. It takes no input, returns nothing and gives the same result however often it
	/// runs. tutorialDescr is changed element by element, while blasterNames and ghostInfo receive
	/// new arrays. Scalar fields are reassigned one by one, and the order of the assignments does
	/// not matter because none reads another field.
	/// </summary>
	void SetRussian(){
		// Writes into the existing array object, so the array keeps its identity and its length of
		// nine. All nine indices, 0 to 8, are written here. After this block no English tutorial
		// entry remains to mix with Russian ones.
		tutorialDescr[0] = "Добро пожаловать в Мир Теней! Стань охотником за привидениями  – подними телефон, посмотри через него по сторонам и проверь, есть ли призраки вокруг!";
		tutorialDescr[1] = "У всех призраков разные намерения. Сканер обозначает добрых духов синим цветом, а злых – красным. Поймай одно из привидений, пока оно не исчезло.";
		// The tokens in this entry are %Добрый/Злой% and %Вид_привидения%, not the English token
		// text of entry 2. Any substitution must use the token spelling of the active language.
		tutorialDescr[2] = "Твоё первое привидение! Это %Добрый/Злой% призрак, его вид – %Вид_привидения%. Мир Теней раскололся, на чьей ты стороне? Помогай добрым духам и лови злых, или же встань на сторону зла и преследуй добрых. Активируй сканер, нажав на него.";
		tutorialDescr [3] = "Когда сканер активирован, твои возможности по обнаружению привидений возрастают. Используй его с умом. Теперь попробуй поймать 5 призраков!";
		tutorialDescr [4] = "Это привидение 2 уровня! Но твоё оружие – только 1 уровня, пока тебе не справиться с ним. Время посетить магазин и улучшить твой арсенал. Любое улучшение оружия повышает его уровень.";
		tutorialDescr [5] = "Чтобы расплачиваться в магазине, тебе нужна эктоплазма и золото, их ты получишь за поимку призраков. Купи одно из улучшений сейчас и не забывай улучшать своё оружие постоянно – в нём твоя сила как охотника! Позже ты можешь купить другой вид оружия – каждое имеет свои особенности.";
		tutorialDescr [6] = "Твоя охота идёт успешно, но у тебя кончились заряды. Энергозаряды тратятся при каждом выстреле, а затем постепенно восстанавливаются сами. Мы приготовили тебе подарок – в первый раз ты можешь восстановить энергию бесплатно.";
		tutorialDescr [7] = "Сейчас твой сканер ещё не может различить привидений высоких уровней, поэтому они имеют вид серых пятен. Улучшай сканер, чтобы обнаруживать и ловить более сильных духов! Чтобы узнать больше о разных видах привидений, загляни в бестиарий (ты найдёшь его в меню).";
		tutorialDescr [8] = "Поздравляем, у тебя получилось самостоятельно улучшить оружие! Вступай в войну, лови призраков, повышай свои навыки, улучшай арсенал и становись героем обоих миров!";

		// A new array of the same length three, so index 0 to 2 still names the same weapon. Code
		// holding the earlier array reference keeps the English names.
		blasterNames = new string[3]{"Бластер Охотника", "Кулон Ведьмы", "Пирамида Осириса"};
		// From here the scalar labels are reassigned one at a time. The order differs from the
		// field declarations, for example upgrade comes after shop, which is harmless since each
		// assignment stands alone.
		ok = "ОК";
		shop = "Магазин";
		upgrade = "Улучшить";
		dont_show_again = "Не показывать снова";

		you_cant_catch = "Вы не можете поймать такого призрака этим бластером";
		unknown = "Неизвестно";

		hunter = "Охотник";
		profile = "Профиль";

		your_stats = "Ваша статистика";
		your_name = "Ваше имя";
		location = "Расположение";
		ghosts_caught  = "Поймано призраков";

		weapons = "Оружие";
		culldown = "Время полной зарядки";
		max_charges = "Максимум энергии";
		upgrade_cost = "Стоимость улучшения";
		do_you_want_upgrade = "Прокачать бластер?";


		gold_shop = "Магазин Золота";
		gold_coins = "Золотых Монет";
		remove_ads = "Убрать рекламу";
		full_pack = "Полный пакет";

		not_enough_gold = "Недостаточно золота";
		not_enough_plasma = "Недостаточно плазмы";

		select = "Выбрать";
		selected = "Выбрано";

		// The wait, camera and low-energy texts. Each replaces the English field of the same name
		// declared above.
		please_wait  = "Пожалуйста, подождите";
		no_cam_found  = "Невозможно получить доступ к камере устройства";
		your_weapon_has_no_charge  = "У вашего оружия осталось мало энергии";
		wait_for_charging_or_recharge = "Подождите, пока оно зарядится или перезарядите ваше оружие за плазму или золото";
		type = "Тип";
		rarity = "Редкость";
		you_caught = "Вы поймали";
		state = "Состояние";
		you_need_catch_ghost = "Вам нужно поймать как минимум одного призрака, чтобы увидеть здесь информацию";
		// The loading label changes here. The ghost table follows, and after it the connection and
		// exit texts.
		loading = "Загрузка";

		// Replaces ghostInfo with a new 34-row, five-column table in the same row order as the
		// English one, so ghostInfo[i, 0] names the same ghost in both languages. The category,
		// rarity and movement columns are translated as well. Code comparing those cells with
		// English words such as "Rare" or "Flying" matches only while the English table is in
		// place. A reference to the old table held elsewhere keeps the English rows.
		ghostInfo = new string[,]{
		{"Девочка с учебником","Призрак человека","Редкое","Статичное","Одна из тех детей, которых настигла смерть за учёбой (или в непосредственной близости от неё). К наиболее частым причинам гибели относятся: смерть под колёсами автомобиля, падение из окна, летальная травма во время школьной экскурсии на производственный объект. Даже после смерти они не могут принять тот факт, что потребности в обучении больше нет. Обычно безобидны, однако иногда могут зловеще начитывать в ночи параграфы из учебника физики.\n"},
		{"Мертвая невеста","Призрак человека","Легендарное","Летающее","Молодые женщины, лишившиеся жизни во время свадебной церемонии или подготовки к ней. Обстоятельства их смерти, как правило, внезапны и трагичны, и резкая смена обстановки оставляет отпечаток на их посмертной психике. Как правило, они не представляют угрозы, хотя отмечались случаи, когда мёртвые невесты преследовали лиц мужского пола, принимая их за своих женихов.\n"},
		{"Монах","Призрак человека","Обычное","Летающее","Некоторым буддистам в результате рокового сочетания дхарм не удаётся не только уйти в нирвану, но даже реинкарнировать — и они оказываются заперты между мирами, будучи не в состоянии перейти к новому обороту колеса сансары. Никто не знает, что они при этом чувствуют, но достоверно можно сказать, что они не представляют опасности.\n"},
		{"Узник","Призрак Тонкого Мира","Обычное","Подвижное","Души умерших в застенках, подземельях и прочих узилищах. Обычно тяготеют к одному из двух шаблонов поведения: либо сломлены и апатичны, либо преисполнены злобы и обиды. Вторая категория имеет склонность к выбору одного живого человека и подверганию его постоянным страданиям, как если бы дух отыгрывался за все свои прижизненные муки.\n"},
		{"Плаксивый мальчик","Призрак человека","Обычное","Статичное","Душа ребёнка, умершего при мрачных или жестоких обстоятельствах. Обречена постоянно испытать одни и те же эмоции страха, боли и одиночества, а также транслирует их вокруг себя. Как правило, не может причинить вред взрослому человеку, но её длительное присутствие способно необратимо нарушить психику детей, в особенности младенцев и даже нерождённых плодов.\n"},
		{"Хохотушка","Призрак человека","Обычное","Статичное","Когда дети умирают, то психика, сохранившаяся в их душах, перестаёт развиваться, упрощается и начинает следовать одному паттерну. Есть среди них и те, кто начинает испытывать постоянное веселье, как если бы смерть пыталась компенсировать причинённые страдания таким саркастическим образом.\n"},
		{"Клоун","Призрак человека","Обычное","Статичное","Тяга к юмору оказывается у некоторых комедиантов сильнее смерти — и они остаются, чтобы и дальше скрашивать своими шутками серую рутину земного мира. Проблема, однако, заключается в том, что понимание юмора у этой нежити зачастую серьёзно искажается.\n"},
		{"Скелет","Призрак Тонкого Мира","Эпическое","Подвижное","Эти призрачные останки не обладают свободой воли — как правило, они получаются в результате экспериментов некромантов-самоучек. Манифестация призрачной структуры начинается с формирования эктоплазменных отпечатков скелета, и этим же заканчивается, если испугавшийся некромант прерывает процесс. Изредка призраки-скелеты могут также возникать спонтанно в местах захоронений при редком сочетании природных условий.\n"},
		{"Граф","Призрак человека","Эпическое","Летающее","Некоторые потомственные аристократы не нашли себе места в меняющемся мире, но и за его пределами им неуютно. Поэтому они продолжают держаться рядом с привычным миром, тяготея к объектам старины, вызывающим у них приятную ностальгию.\n"},
		{"Мумия","Призрак Тонкого Мира","Эпическое","Подвижное","Исключительно древние души, находящиеся на грани распада. Они давно забыли про свою человеческую сущность и движимы простейшими рефлексами. Столкновение с человеком может в любой момент окончательно разрушить их хрупкую структуру.\n"},
		{"Красавица","Призрак человека","Обычное","Летающее","Существуют женщины, олицетворяющие фразу «смерть ей к лицу» в буквальном смысле. Их призраки не теряют уверенности в своей красоте и продолжаются пытаться привлечь окружающих. Однако постепенно, по мере разрушения отпечатка личности, их действия становятся менее осознанными и более механистичными.\n"},
		{"Фотограф","Призрак человека","Редкое","Статичное","Едва ли кто-то из фотографов прошлого верил в старинный предрассудок о том, что фотография забирает души. Однако некоторые фотографы сами оказываются в ситуации, когда их души вынуждены неприкаянно бродить по миру. Считается, что эта участь постигает наиболее романтически настроенных представителей профессии, которые настолько склонны к наблюдениям и поисками прекрасного в мире, что не могут отказаться от этого даже после смерти.\n"},
		{"Хоррор","Призрак человека","Эпическое","Подвижное","Призраки людей, которых лишила жизни встреча с чем-то чрезвычайно пугающим (возможно, имеющим потустороннюю природу). Ужас становится их постоянным посмертным спутником, и сбор этих душ является единственным способом избавить их от страданий. Исследователи советуют проявлять бдительность, так как то, что испугало этих людей до смерти, может продолжать находиться поблизости.\n"},
		{"Психо","Призрак Тонкого Мира","Обычное","Летающее","Человек, чьё сознание было искажено ещё при жизни, после смерти может претерпеть ещё более непредсказуемые изменения рассудка. Призраки сумасшедших почти всегда оказывают деструктивное и не всегда предсказуемое влияние на физический мир, а сбор нескольких таких привидений в одном месте способен привести к появлению устойчивых аномалий. Рекомендуется отлавливать данный вид призраков как можно скорее, а если это невозможно — держаться от них подальше.\n"},
		{"Woman & child","Призрак человека","Редкое","Статичное","Woman & child descr"},
		{"Служанка","Призрак человека","Редкое","Подвижное","После смерти некоторые обладатели низкого социального статуса пытаются отыграться за их несчастное положение при жизни. Особенно это характерно для тех, кто по долгу работы был вынужден часто контактировать с представителями благородного сословия. Исследователи рекомендуют быть начеку и не обращать внимания на манящие жесты этих призраков.\n"},
		{"Старец","Призрак человека","Обычное","Летающее","Подобные люди ведут однообразную, скромную и тихую жизнь. Умерев, они не всегда замечают изменения в окружающей реальности, и долгое время могут считать, что всё идёт в прежнем духе. Они всё так же пытаются быть добрыми и приветливыми, и постепенно эти мотивы становятся доминирующими в их призрачном отпечатке рассудка.\n"},
		{"Беременная","Призрак человека","Редкое","Летающее","Призраки женщин, которых настигла смерть во время беременности. Не сформировавшаяся до конца душа плода является мощным эктоплазменным якорем, связывающим этих женщин с материальным миром. Их отношение к живым людям может сильно различаться — в зависимости от обстоятельств смерти. Однако даже если умершая настроена добродушно, постоянные волны встревоженности и страха, исходящие от души плода, могут со временем свести призрак матери с ума.\n"},
		{"Рысь","Призрак животного","Редкое","Подвижное","Исследователи призраков склоняются к выводу, что к появлениям призраков рысей причастны шаманы Северного Урала и Западной Сибири. Как и их живые побратимы, призрачные рыси редко проявляют открытую агрессию к людям, но провоцировать их не рекомендуется.\n"},
		{"Козёл","Призрак животного","Легендарное","Подвижное","Призрак-козёл — одна из немногих устойчивых форм привидений-животных. Как правило, спектральная сила души животного недостаточна, чтобы надолго задержаться в физическом мире. В настоящее время планируется серия экспедиций в труднодоступные районы пустыни Гоби, чтобы проверить, существуют ли природные аномалии, которые обуславливают стабильность призрачных структур этих животных.\n"},
		{"Кот","Призрак животного","Обычное","Подвижное","Кошка — второй и единственный представитель земной фауны (после человека), кто может продолжать существовать в призрачной форме продолжительное время. Более того, у кошачьих призраков не наблюдается снижения когнитивных функций или распада спектрального отпечатка мозга, в отличие от призраков-людей. По всей видимости, привидения-кошки не испытывают особых неудобств в связи со сменой своего состояния.\n"},
		{"Зомби","Призрак Тонкого Мира","Эпическое","Подвижное","На практике большая часть так называемых призрачных зомби не связана с гаитянскими колдунами и представляет собой неудачные попытки вернуть человека к жизни. Вырванная из загробного мира душа не только не возвращается в тело, но и необратимо повреждается в процессе: ядро личности разрушается, оставляя примитивные инстинкты — спектральные отпечатки ствола головного мозга.\n"},
		{"Самурай","Призрак человека","Обычное","Статичное","Во все времена в Японии находились особо неудачливые самураи, жизненный путь которых оканчивался чрезвычайным позором. Неспособность защитить своего сюзерена от бешеного тануки, проигрыш в го пятилетнему ребёнку... Этот позор не позволяет им предстать перед своими хозяевами, и они обрекают себя на вечные скитания в мире живых. Иногда странствия заводят их очень далеко от родных островов.\n"},
		{"Повешенный","Призрак Тонкого Мира","Редкое","Статичное","Старинные поверья утверждают, что верёвка повешенного приносит удачу, но эти призраки предпочитают оставлять свои верёвки при себе. Среди них попадаются и самоубийцы, и приговорённые преступники — характер смерти повлиял на их разум, и их поведение в значительной степени непредсказуемо.\n"},
		{"Летучий Голландец","Гиперпризрак","Легендарное","Летающее","В исключительных случаях призрачную форму обретают не только живые существа, но и связанные с ними материальные предметы. Летучий голландец — корабль, перешедший в эктоплазменный вид в результате коллективного психоэмоционального выброса его гибнущей команды. По сути, он является продолжением своего экипажа, неразрывно спаянным с ним.\n"},
		{"Тыквенная голова","Призрак Тонкого Мира","Обычное","Статичное","Этим искажённым сущностям доставляет удовольствие запугивание людей. Их внешний вид может меняться под воздействием коллективного бессознательного, отражая наиболее типичные страхи и клише людей в тот или иной период истории. Эксперименты на принудительных добровольцах показали, что, успешно испугав человека, тыквоголовые буквально высасывают из него часть энергии. По мнению исследователей из луизианского отделения Ордена, в загадочной гибели британской колонии Роанок в XVI веке могут быть виновны именно эти призраки. Наилучшей тактикой противодействия тыквоголовым является сохранение спокойствия — когда человек остаётся невосприимчивым, напрямую причинить физический вред эти существа не способны.\n"},
		{"Длинный человек","Гиперпризрак","Эпическое","Статичное","Исследователи Ордена расходятся во мнениях, является ли этот тип привидений душами людей, или же они представляют что-то совершенно иное. Поведение этих сущностей и их незаурядная мощь дают основания полагать, что это — исконные обитатели призрачного мира, не очень умело имитирующие человеческий облик. Ряд инцидентов показал, что Длинные способны похищать людей с физического плана бытия, поэтому от них необходимо держаться подальше либо же нейтрализовывать, когда есть возможность. В последние годы число их появлений заметно выросло, и нам более не удаётся в полной мере скрывать от населения факт их существования — в слегка искажённом образе они стали персонажами городских легенд.\n"},
		{"Слимер","Призрак Тонкого Мира","Редкое","Летающее","Эти небольшие призраки регулярно встречаются в человеческом жилье, но при этом совершенно безвредны. Согласно одной из гипотез, эти призраки вообще никогда не были людьми и представляют собой мыслеформы, которые обрели самостоятельность и развились под воздействием электромагнитного излучения бытовой техники (особенно — телевизоров и холодильников). Некоторым средневековым оккультистам удавалось приручать их и использовать в качестве помощников или питомцев. В греческом отделении Ордена ведутся изыскания на предмет того, являлись ли даймоны Аристотеля не просто умозрительными концепциями, а данным или схожим видом привидений.\n"},
		{"Двуликая леди","Гиперпризрак","Редкое","Летающее","Призрачные женщины с двумя лицами встречаются нечасто, и об их происхождении практически ничего неизвестно. Они не настроены враждебно и зачастую вообще никак не реагируют на людей или других призраков. Некоторые опытные охотники относятся к ним с чувством почтения, считая, что они скрывают в себе некий символизм. Изображение Двуликой леди в лавровом венке является эмблемой итальянского отделения Ордена. Парапсихологами из Трансильванского научного отдела Ордена выдвинута версия о том, что Двуликие леди — это своего рода регуляторы или хранители мира духов.\n"},
		{"Узник-зомби","Призрак Тонкого Мира","Обычное","Статичное","Результат зловещих экспериментов, в ходе которых что-то очень сильно пошло не так. Зомби-узники — это сущности, чью душу намеренно повреждали, отсекая всё лишнее, чтобы сделать из них призрачных слуг. Чтобы ускорить процесс, жертву содержали в неволе и подвергали истязаниям. Из-за недостаточной квалификации некоторых некромантов, проводящих подобные ритуалы, призрачным зомби порой удаётся освободиться, и они неприкаянно бродят по планете. Во время Грайфсвальдского инцидента 1945 года около 650 этих духов одномоментно оказались на свободе, и до сих пор ликвидированы не все.\n"},
		{"Олень","Рождественский призрак","Обычное","Подвижное","Наблюдение призрака оленя — событие не особо частое, но неизменно завораживающее. В наши дни встреча с подобным духом навевает мысли о Рождестве, а в древности им придавали важное сакральное значение. В мифологии кельтов подобные олени считались самыми важными животными в стадах богов — считается, что отсюда и проистекает образ Санта-Клауса в оленьей упряжке.\n"},
		{"Эльф","Рождественский призрак","Обычное","Подвижное","«Эльфы. Фэйри. Дивный народ. Тысячи личин имеют они, и ни одной из них не верь, если не хочешь оказаться за той гранью, где исчезает любое подобие здравого смысла!» - демонолог Натаниэль Стирлинг, 1745 год. Эльфы скрытно живут бок о бок с людьми сотни лет. И хоть остроухие существа обрели в массовой культуре положительный имидж, их истинная природа остаётся неизменной. Логика и моральные ценности эльфов весьма отличаются от человеческих, и даже под видом безобидного рождественского весельчака может скрываться коварный обманщик и манипулятор.\n"},
		{"Гринч","Рождественский призрак","Редкое","Статичное","Призраки неизвестных науке гуманоидных существ, которые обитают в лесных дебрях Европы и Северной Америки. Чаще всего их можно встретить зимой, до и после зимнего солнцестояния — и, по-видимому, они были среди тёмных сил, пугавших европейских язычников во время таких праздников как Самайн и Йоль. Если верить запискам анонимного криптозоолога из Сан-Франциско, в 1956 году Доктор Сьюз встретился с таким существом во время лыжной прогулки в Орегоне — и это событие подтолкнуло писателя к созданию знаменитой книги про похитителя Рождества.\n"},
		{"Санта-Клаус","Рождественский призрак","Редкое","Статичное","Некоторые вымышленные персонажи получают такую мощную подпитку от коллективного бессознательного людей, что обретают эктоплазменную форму и становятся, по сути, своеобразными призраками. Однако это относится только к персонажам, в которых верят дети — силы воображения взрослых уже не хватает, чтобы воплотить кого-то в жизнь.\n"}
		};
		// These assignments come after the table but depend on nothing above them. Moving them
		// elsewhere in SetRussian would give the same result.
		check_internet = "Пожалуйста проверьте ваше интернет соединение";
		want_exit = "Вы действительно хотите выйти?";
		yes = "Да";
		no = "Нет";

	    // Keeps the "\n" split of the English version, so the Russian message also shows as two
	    // lines.
	    you_caught_new_ghost = "Новый уровень! \n Вы поймали нового призрака!";
		// The same text as the English default, so this assignment leaves info's visible value
		// unchanged.
		info = "Info";
	}
}
