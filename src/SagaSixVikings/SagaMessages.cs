/*
 * Stores humorous death lines as one string per category, in three static dictionaries that share
 * the same 22 category keys. Each value is built by Liste, which joins that category's lines with
 * " | ". Francais and Anglais hold the same number of lines for every key, and Pour picks one of
 * those two from a bool. The brace placeholders, such as {n} and the gendered markers, stay as
 * literal text, because nothing in the class fills them. Static field initializers build all three
 * dictionaries once, in textual order, when the class is first used, and every caller then shares
 * those same instances.
 */
using System.Collections.Generic;

namespace SagaSixVikings
{
    /// <summary>
    /// The class has only static members and is never instantiated. Its field initializers run
    /// before any member is first accessed. If one of them throws, for example on a duplicate key
    /// in a collection initializer, the error surfaces as a TypeInitializationException and every
    /// member of the class stays unusable for the rest of the process.
    /// </summary>
    public static class SagaMessages
    {
        /// <summary>
        /// French lines use the placeholders {nom}, {tueur}, {lieu} and {n}. Gender appears as
        /// whole-word pairs such as {il/elle}, {Il/Elle} and {lui/elle}, and also as the bare
        /// suffix {e} attached to words like mort{e} or servi{e}. Any substitution therefore has to
        /// handle both forms, and it must match capitalised pairs separately. {tueur} appears only
        /// under Monstre and Joueur. Keys are compared ordinally and case-sensitively, so "monstre"
        /// finds nothing, and reading a missing key through the indexer throws
        /// KeyNotFoundException. readonly fixes only the reference: the dictionary itself can still
        /// be changed.
        /// </summary>
        public static readonly Dictionary<string, string> Francais = new Dictionary<string, string>
        {
            { "Monstre", Liste(
                "{nom} voulait juste dire bonjour. {tueur} n'était pas d'humeur.",
                "Cause officielle de la {n} mort : {tueur}. Cause réelle : {nom} voulait voir de plus près.",
                "{nom} a livré un combat digne des dieux {lieu}. {tueur} l'a gagné.",
                "{nom} contre {tueur} : c'était serré pendant deux secondes.",
                "{tueur} entre dans la légende. {nom} en sort pour la {n} fois.",
                "Colis {nom} bien réceptionné {lieu}. Signé : {tueur}.",
                "{n} strophe de la saga : {nom} rencontre {tueur}. Fin de la strophe.",
                "{nom} avait un plan {lieu}. {tueur} en avait un meilleur.",
                "{tueur} ajoute {nom} à son tableau de chasse {lieu}. Un trophée sans grande valeur.",
                "{nom} a tenté d'apprivoiser {tueur}. {tueur} a décliné l'offre.",
                "{n} mort pour {nom}. {tueur} réclame sa part du butin.",
                "Les scaldes chanteront les exploits de {tueur}. {nom} fera les chœurs, depuis le sol."
            ) },
            { "Joueur", Liste(
                "{nom} et {tueur} avaient juré de mourir ensemble. {tueur} a pris du retard.",
                "Règlement de comptes entre amis {lieu}. {tueur} 1, {nom} 0.",
                "{tueur} visait un monstre. Le monstre va bien, {nom} en est à sa {n} mort.",
                "Rappel à {tueur} : {nom} figure sur la liste des alliés. Enfin, figurait.",
                "{nom} meurt pour la {n} fois {lieu}. {tueur} a tenu à participer.",
                "Tir ami {lieu}. {tueur} a bien visé, mais pas le bon viking. Toutes nos excuses, {nom}.",
                "{tueur} jure que c'était un accident. {nom} prépare déjà sa vengeance.",
                "Le conseil du village examinera le cas de {tueur}. {nom} ne pourra pas témoigner."
            ) },
            { "Chute", Liste(
                "Odin a vu {nom} tomber {lieu}. Il a compté les rebonds.",
                "La descente, {nom} maîtrise. C'est l'arrivée qui pose problème.",
                "Contrôle de la gravité effectué par {nom} {lieu}. Résultat : conforme.",
                "{nom} n'est toujours pas un corbeau. {n} mort pour le vérifier.",
                "Les Valkyries emportent les braves au ciel. Pour sa {n} mort, {nom} a pris l'autre sens.",
                "{nom} a sauté {lieu}. Le sol, prévenu trop tard, n'a pas pu se pousser.",
                "{n} mort : {nom} regarde toujours où {il/elle} met les pieds. Juste après.",
                "{nom} a essayé de planer sans planeur {lieu}. Conclusion : il faut le planeur.",
                "Saut de l'ange signé {nom} {lieu}. L'ange, lui, avait des ailes.",
                "{nom} descend toujours plus vite que prévu. {n} mort, record personnel battu."
            ) },
            { "Noyade", Liste(
                "{nom} pensait avoir pied {lieu}. {Il/Elle} n'avait pas pied.",
                "Niveau de l'eau : stable. {nom} : nettement en dessous.",
                "{n} mort pour {nom} {lieu}. Sa pierre tombale flotte, elle.",
                "Pour la {n} fois, {nom} part pour le Valhalla. En passant par le fond.",
                "Un radeau, c'est vingt bouts de bois. {nom} a préféré une {n} mort.",
                "Les corbeaux ont cherché {nom} {lieu}. Ils n'ont trouvé que des bulles.",
                "Le service des eaux confirme : {nom} sait nager. Pas longtemps, mais {il/elle} sait.",
                "{nom} voulait attraper un poisson à mains nues {lieu}. Le poisson a gagné.",
                "Les Nornes avaient prévu une mort glorieuse. {nom} a préféré la baignade.",
                "{nom} vient de vérifier qu'une armure de fer ne flotte pas {lieu}."
            ) },
            { "Arbre", Liste(
                "{nom} a abattu un arbre {lieu}. L'arbre a rendu la politesse.",
                "Rappel de sécurité : un arbre tombe toujours du côté où se tient {nom}.",
                "{n} mort pour {nom}. Le bois de chauffage se défend mieux que les trolls.",
                "Pour la {n} fois, {nom} tombe au combat {lieu}. L'ennemi était un arbre.",
                "Bilan de coupe : du bois, de la résine, et {nom} en dessous.",
                "{nom} repose sous sa dernière victime. Les scaldes trouvent ça poétique.",
                "{nom} y reste pour la {n} fois. Et c'est {lui/elle} qui tenait la hache.",
                "On dit que les arbres ne bougent pas. {nom} ne le croira plus jamais.",
                "{nom} a crié « Attention ! » une seconde trop tard {lieu}."
            ) },
            { "Defaut", Liste(
                "{nom} est mort{e} {lieu}. Personne n'a vu, personne n'est surpris.",
                "{nom} est décédé{e}. Affaires à retirer sur place, compétences non remboursées.",
                "{nom} mourut en brave pour la {n} fois, dit la saga. La saga est polie.",
                "{nom} avait une seule consigne : rester en vie. {n} mort.",
                "Ici repose {nom} {lieu}. Enfin, surtout ses affaires.",
                "{n} mort pour {nom}. Cause inconnue, responsable bien connu{e}.",
                "Les Nornes avaient tissé un grand destin pour {nom}. Le fil a lâché {lieu}.",
                "La saga de {nom} gagne un chapitre {lieu}. Il est court.",
                "{nom} est mort{e}. Les dieux haussent les épaules.",
                "Odin inscrit une {n} mort au nom de {nom}. Il va manquer de parchemin."
            ) },
            { "Feu", Liste(
                "Les dieux ont offert le feu aux mortels. {nom} confirme : mortels.",
                "Alerte incendie {lieu}. Départ de feu identifié : {nom}.",
                "On brûlait jadis les héros une fois morts. Pour sa {n} mort, {nom} a inversé l'ordre.",
                "{nom} s'est approché{e} du feu pour se réchauffer. Objectif largement dépassé.",
                "{nom}, {n} mort, servi{e} bien cuit{e} {lieu}. Personne n'avait rien commandé.",
                "{nom} voulait un feu de camp. {Il/Elle} est devenu{e} le feu de camp.",
                "Pour sa {n} mort, {nom} a confondu se réchauffer et griller."
            ) },
            { "Poison", Liste(
                "{nom} gardait son hydromel antipoison pour une grande occasion. C'était sa {n} mort.",
                "Le poison a agi lentement {lieu}. {nom} a réagi encore plus lentement.",
                "{nom} rend l'âme pour la {n} fois. Par prudence, les corbeaux ne toucheront à rien.",
                "{nom} attendait que le poison passe. C'est {lui/elle} qui y est passé{e}.",
                "Les grands guerriers meurent debout. {nom} est mort{e} en se tenant le ventre.",
                "{nom} a goûté le champignon douteux {lieu}. Il était douteux.",
                "Une odeur de marais, un teint verdâtre : {nom} y passe pour la {n} fois."
            ) },
            { "Froid", Liste(
                "Températures en baisse {lieu}. {nom} a suivi la tendance.",
                "{nom} disait qu'il ne faisait pas si froid. {Il/Elle} ne dit plus rien.",
                "{n} mort : {nom} a claqué des dents, puis claqué tout court.",
                "{nom} a gelé {lieu}, figé{e} dans une pose héroïque. C'est déjà ça.",
                "Pour sa {n} mort, {nom} est sorti{e} sans cape. La cape est restée au chaud, dans un coffre.",
                "{nom} est désormais une statue de glace {lieu}. Très ressemblante.",
                "Pour sa {n} mort, {nom} a découvert que l'hydromel ne tient pas chaud."
            ) },
            { "SoiMeme", Liste(
                "{nom} porte plainte contre {nom}. Les deux parties ne se parlent plus.",
                "Odin demande qui a tué {nom} pour la {n} fois. {nom} lève la main.",
                "{nom} s'est occupé{e} de tout {lieu}. Les monstres n'ont rien eu à faire.",
                "Pour sa {n} mort, {nom} a enfin trouvé un adversaire à sa mesure : {lui/elle}-même.",
                "{nom} a enfin vaincu son pire ennemi {lieu}. Malheureusement, c'était {lui/elle}.",
                "Enquête close : {nom} est à la fois la victime et le coupable."
            ) },
            { "Fumee", Liste(
                "{nom} a construit quatre murs, un toit et un feu. Il manquait un trou.",
                "Pour la {n} fois, {nom} rend son dernier souffle. Il fallait le rendre dehors.",
                "{n} mort pour {nom}, fumé{e} comme un saumon, à domicile.",
                "Qualité de l'air chez {nom} : médiocre. État de l'occupant{e} : pire.",
                "{nom} a fumé du poisson toute la nuit. Le poisson va bien.",
                "{n} mort pour {nom}, terrassé{e} par sa propre maison. La cheminée était en option."
            ) },
            { "Lave", Liste(
                "{nom} a mis un pied dans la lave pour voir. On a vu.",
                "Pour la {n} fois, {nom} se présente devant Odin. Encore fumant{e}.",
                "Précision utile : le sol orange n'est pas du sol. {nom} y laisse sa {n} vie.",
                "{nom} a coupé par la lave pour gagner du temps. Du temps, {il/elle} en a maintenant.",
                "{nom} voulait vérifier la température de la lave {lieu}. Elle est chaude.",
                "Il reste de {nom} une odeur de grillé et une paire de bottes fondues."
            ) },
            { "OceanBouillant", Liste(
                "{nom} voulait entrer dans l'histoire. {Il/Elle} est entré{e} dans la soupe.",
                "Avis aux navigateurs : la mer bout. {nom} a tenu à s'en assurer.",
                "Pour sa {n} mort, {nom} a choisi le bain chaud. Version définitive.",
                "{nom} a plongé dans la mer bouillante {lieu}. Ça sentait le homard.",
                "Pour sa {n} mort, {nom} a été servi{e} en bouillon."
            ) },
            { "BordDuMonde", Liste(
                "La carte s'arrêtait là, {nom} non. {n} mort, la plus lointaine.",
                "Découverte du jour : le monde a un bord. {nom} ne pourra pas présenter ses conclusions.",
                "Le drakkar a passé le bord du monde. {nom} tient peut-être encore la barre.",
                "{nom} voulait voir ce qu'il y avait au bout du monde. Rien, et c'était mortel."
            ) },
            { "Chariot", Liste(
                "Thor traverse le ciel sur son char. {nom} a pris le sien sur la tête.",
                "{nom} tirait le chariot. Dans la descente, le chariot a pris les devants.",
                "{n} mort pour {nom}, passé{e} sous un chariot. Vitesse au moment des faits : au pas.",
                "{nom} vient d'apprendre qu'un chariot n'a pas de frein. Ni de klaxon."
            ) },
            { "Bateau", Liste(
                "Les grands rois reposent dans leur drakkar. {nom} repose sous le sien.",
                "{n} mort : {nom} s'est pris un bateau {lieu}. Oui, un bateau.",
                "Collision entre un bateau et {nom}. Seul le bateau est encore à flot.",
                "{nom} voulait monter à bord. Le bateau voulait passer. Le bateau est passé."
            ) },
            { "Ecrasement", Liste(
                "Les dieux ont envoyé un signe à {nom} {lieu}. Lourd, le signe.",
                "{nom} se tenait exactement là où ça tombait. {n} mort.",
                "{nom} n'a rien vu venir {lieu}. C'était pourtant gros et bruyant.",
                "{nom} a été aplati{e} {lieu}. Les scaldes l'appellent désormais la galette."
            ) },
            { "Stalactite", Liste(
                "La stalactite, c'est celle qui tombe. {nom} révise avec sa {n} mort.",
                "{nom} est entré{e} dans la grotte la tête haute. C'était précisément le problème.",
                "Inspection du plafond par {nom} : une stalactite manquante, retrouvée depuis.",
                "{nom} cherchait du fer. {Il/Elle} a trouvé du calcaire, de haut et très vite."
            ) },
            { "Baliste", Liste(
                "Notice de la baliste, page 1 : elle tire sur tout ce qui bouge. {nom} bougeait.",
                "{n} mort pour {nom} {lieu}. La baliste, elle, sait viser.",
                "{nom} a bâti une baliste pour garder son foyer. Elle le garde bien, même contre {nom}.",
                "{nom} a oublié de dire à sa baliste qu'{il/elle} était de la famille."
            ) },
            { "Catapulte", Liste(
                "{nom} a levé les yeux vers les dieux. C'était un rocher, et il arrivait vite.",
                "Bulletin météo : chutes de pierres isolées {lieu}, exclusivement sur {nom}.",
                "La catapulte visait ailleurs. Pour sa {n} mort, {nom} a fait le déplacement.",
                "{nom} a reçu un rocher {lieu}. Envoi recommandé, sans accusé de réception."
            ) },
            { "PontLevis", Liste(
                "Un pont-levis, ça monte et ça redescend. {nom} n'avait retenu que la moitié.",
                "{n} mort pour {nom} {lieu}. Arme du crime : la porte d'entrée.",
                "Le pont-levis devait arrêter les envahisseurs. Il a arrêté {nom}, net.",
                "{nom} attendait sous le pont-levis. Le pont-levis n'attend personne."
            ) },
            { "Incinerateur", Liste(
                "{n} mort pour {nom}, foudroyé{e} en sortant les poubelles.",
                "La saga dira que Thor en personne a foudroyé {nom}. C'était l'Oblitérateur.",
                "Distance de sécurité de l'Oblitérateur : trois pas. Distance retenue par {nom} : zéro.",
                "{nom} a voulu récupérer un objet jeté dans l'Oblitérateur. Mauvaise idée."
            ) }
        };

        /// <summary>
        /// Holds the same 22 keys as Francais, with the same number of lines under each key; Chute,
        /// for example, has 10 lines in both. The placeholder names are English: {name}, {killer}
        /// and {place}. Only {n} is shared with the French sets. Gender markers here are always
        /// whole-word pairs, such as {he/she}, {He/She}, {his/her}, {him/her}, {himself/herself}
        /// and {his/hers}, and there is no suffix form. A template from this dictionary therefore
        /// cannot be filled using the French placeholder names. Monstre holds 12 lines here, so its
        /// value contains 11 separators.
        /// </summary>
        public static readonly Dictionary<string, string> Anglais = new Dictionary<string, string>
        {
            { "Monstre", Liste(
                "{name} just wanted to say hello. {killer} was not in the mood.",
                "Official cause of the {n} death: {killer}. Real cause: {name} wanted a closer look.",
                "{name} fought a battle worthy of the gods {place}. {killer} won it.",
                "{name} versus {killer}: it was close for about two seconds.",
                "{killer} enters the legend. {name} leaves the world for the {n} time.",
                "Parcel {name} delivered {place}. Signed for by {killer}.",
                "The {n} verse of the saga: {name} meets {killer}. The end.",
                "{name} had a plan {place}. {killer} had a better one.",
                "{killer} adds {name} to the trophy wall {place}. Not a very valuable trophy.",
                "{name} tried to tame {killer}. {killer} declined the offer.",
                "{n} death for {name}. {killer} would like a share of the loot.",
                "The skalds will sing of {killer}. {name} will hum along, from the ground."
            ) },
            { "Joueur", Liste(
                "{name} and {killer} swore to die together. {killer} is running late.",
                "A friendly disagreement {place}. {killer} 1, {name} 0.",
                "{killer} was aiming at a monster. The monster is fine. {name} is on {his/her} {n} death.",
                "Reminder to {killer}: {name} is on the list of allies. Well, was.",
                "{name} dies for the {n} time {place}. {killer} insisted on helping.",
                "Friendly fire {place}. {killer} hit the right spot on the wrong viking. Sorry, {name}.",
                "{killer} swears it was an accident. {name} is already planning revenge.",
                "The village council will hear the case of {killer}. {name} will not be testifying."
            ) },
            { "Chute", Liste(
                "Odin watched {name} fall {place}. He counted the bounces.",
                "The way down, {name} has mastered. The landing still needs work.",
                "Gravity inspection carried out by {name} {place}. Result: working as intended.",
                "{name} is still not a raven. {His/Her} {n} death proves it.",
                "Valkyries carry the brave up to the sky. For {his/her} {n} death, {name} went the other way.",
                "{name} jumped {place}. The ground, warned too late, could not get out of the way.",
                "{n} death: {name} always looks where {he/she} puts {his/her} feet. Right after.",
                "{name} tried gliding without a glider {place}. Conclusion: you need the glider.",
                "Swan dive by {name} {place}. The swan, at least, had wings.",
                "{name} always comes down faster than planned. {n} death, a new personal best."
            ) },
            { "Noyade", Liste(
                "{name} thought {he/she} could touch the bottom {place}. {He/She} could not.",
                "Water level: stable. {name}: well below it.",
                "{n} death for {name} {place}. At least the gravestone floats.",
                "For the {n} time, {name} sets off for Valhalla. By way of the seabed.",
                "A raft is twenty sticks of wood. {name} chose death instead, for the {n} time.",
                "The ravens searched for {name} {place}. They only found bubbles.",
                "The harbour master confirms: {name} can swim. Not for long, but {he/she} can.",
                "{name} tried to catch a fish bare-handed {place}. The fish won.",
                "The Norns had planned a glorious death. {name} went for a swim instead.",
                "{name} learned the hard way that iron armour does not float {place}."
            ) },
            { "Arbre", Liste(
                "{name} cut down a tree {place}. The tree returned the favour.",
                "Safety reminder: a tree always falls on the side where {name} is standing.",
                "{n} death for {name}. Firewood fights back harder than trolls.",
                "For the {n} time, {name} falls in battle {place}. The enemy was a tree.",
                "Logging report: wood, resin, and {name} underneath.",
                "{name} rests beneath {his/her} last victim. The skalds find it poetic.",
                "{name} goes down for the {n} time. And {he/she} was the one holding the axe.",
                "They say trees don't move. {name} will never believe that again.",
                "{name} yelled timber one second too late {place}."
            ) },
            { "Defaut", Liste(
                "{name} died {place}. Nobody saw it, nobody is surprised.",
                "{name} has passed away. Belongings can be collected on site, skills not refunded.",
                "{name} died bravely for the {n} time, says the saga. The saga is being polite.",
                "{name} had one job: stay alive. {n} death.",
                "Here lies {name} {place}. Well, mostly {his/her} stuff.",
                "{n} death for {name}. Cause unknown, culprit well known.",
                "The Norns wove a great destiny for {name}. The thread snapped {place}.",
                "The saga of {name} gains a new chapter {place}. A short one.",
                "{name} died. The gods shrug.",
                "Odin writes down {name}'s {n} death. He is running out of parchment."
            ) },
            { "Feu", Liste(
                "The gods gave fire to mortals. {name} confirms: mortal.",
                "Fire alarm {place}. Source of the blaze identified: {name}.",
                "Heroes used to be burned after they died. For {his/her} {n} death, {name} swapped the order.",
                "{name} got close to the fire to warm up. Goal massively exceeded.",
                "{name}, {n} death, served well done {place}. Nobody ordered anything.",
                "{name} wanted a campfire. {He/She} became the campfire.",
                "For {his/her} {n} death, {name} mixed up warming up and grilling."
            ) },
            { "Poison", Liste(
                "{name} was saving {his/her} poison resistance mead for a special occasion. It was {his/her} {n} death.",
                "The poison acted slowly {place}. {name} reacted even more slowly.",
                "{name} gives up the ghost for the {n} time. To be safe, the ravens won't touch anything.",
                "{name} was waiting for the poison to wear off. {He/She} wore off first.",
                "Great warriors die standing. {name} died clutching {his/her} stomach.",
                "{name} tasted the suspicious mushroom {place}. It was suspicious.",
                "A swampy smell, a greenish glow: {name} goes down for the {n} time."
            ) },
            { "Froid", Liste(
                "Temperatures dropping {place}. {name} followed the trend.",
                "{name} said it wasn't that cold. {He/She} says nothing now.",
                "{n} death: {name}'s teeth chattered, then everything stopped.",
                "{name} froze {place}, locked in a heroic pose. That's something.",
                "For {his/her} {n} death, {name} went out without a cape. The cape stayed warm, in a chest.",
                "{name} is now an ice statue {place}. A very good likeness.",
                "For {his/her} {n} death, {name} learned that mead does not keep you warm."
            ) },
            { "SoiMeme", Liste(
                "{name} is suing {name}. Both parties have stopped speaking.",
                "Odin asks who killed {name} for the {n} time. {name} raises a hand.",
                "{name} took care of everything {place}. The monsters had nothing left to do.",
                "For {his/her} {n} death, {name} finally found a worthy opponent: {himself/herself}.",
                "{name} finally defeated {his/her} worst enemy {place}. Unfortunately, it was {himself/herself}.",
                "Case closed: {name} is both the victim and the culprit."
            ) },
            { "Fumee", Liste(
                "{name} built four walls, a roof and a fire. {He/She} forgot the hole.",
                "For the {n} time, {name} breathes {his/her} last. It should have been done outside.",
                "{n} death for {name}, smoked like a salmon, at home.",
                "Air quality at {name}'s place: poor. Condition of the occupant: worse.",
                "{name} smoked fish all night. The fish are fine.",
                "{n} death for {name}, done in by {his/her} own house. The chimney was optional."
            ) },
            { "Lave", Liste(
                "{name} put a foot in the lava, just to see. We saw.",
                "For the {n} time, {name} stands before Odin. Still smoking.",
                "Useful tip: orange ground is not ground. {name} leaves {his/her} {n} life there.",
                "{name} took a shortcut through the lava to save time. {He/She} has plenty of time now.",
                "{name} wanted to check the temperature of the lava {place}. It is hot.",
                "All that is left of {name} is a burnt smell and a pair of melted boots."
            ) },
            { "OceanBouillant", Liste(
                "{name} wanted to make history. {He/She} made soup.",
                "Notice to sailors: the sea is boiling. {name} insisted on checking.",
                "For {his/her} {n} death, {name} chose a hot bath. The permanent kind.",
                "{name} dived into the boiling sea {place}. It smelled like lobster.",
                "For {his/her} {n} death, {name} was served as broth."
            ) },
            { "BordDuMonde", Liste(
                "The map ended there, {name} did not. {n} death, the farthest one yet.",
                "Discovery of the day: the world has an edge. {name} won't be presenting the findings.",
                "The longship went over the edge of the world. {name} may still be at the helm.",
                "{name} wanted to see what was at the end of the world. Nothing, and it was deadly."
            ) },
            { "Chariot", Liste(
                "Thor crosses the sky in his chariot. {name} took a cart to the head.",
                "{name} was pulling the cart. On the way down, the cart took the lead.",
                "{n} death for {name}, run over by a cart. Speed at the time: walking pace.",
                "{name} just learned that carts have no brakes. Or horns."
            ) },
            { "Bateau", Liste(
                "Great kings rest in their longships. {name} rests under {his/hers}.",
                "{n} death: {name} got hit by a boat {place}. Yes, a boat.",
                "Collision between a boat and {name}. Only the boat is still afloat.",
                "{name} wanted to get on board. The boat wanted to get past. The boat got past."
            ) },
            { "Ecrasement", Liste(
                "The gods sent {name} a sign {place}. A heavy one.",
                "{name} stood exactly where it was falling. {n} death.",
                "{name} never saw it coming {place}. It was big and loud, though.",
                "{name} was flattened {place}. The skalds now call {him/her} the pancake."
            ) },
            { "Stalactite", Liste(
                "Stalactites hang from the ceiling, until they don't. {name} learns it for the {n} time.",
                "{name} walked into the cave head held high. That was precisely the problem.",
                "Ceiling inspection by {name}: one stalactite missing, since found.",
                "{name} was looking for iron. {He/She} found limestone instead, from above and very fast."
            ) },
            { "Baliste", Liste(
                "Ballista manual, page 1: it shoots anything that moves. {name} was moving.",
                "{n} death for {name} {place}. The ballista, at least, knows how to aim.",
                "{name} built a ballista to guard {his/her} home. It guards it well, even against {name}.",
                "{name} forgot to tell {his/her} ballista that {he/she} was family."
            ) },
            { "Catapulte", Liste(
                "{name} looked up to the gods. It was a rock, and it was coming fast.",
                "Weather report: scattered falling rocks {place}, exclusively on {name}.",
                "The catapult was aiming elsewhere. For {his/her} {n} death, {name} made the trip.",
                "{name} received a rock {place}. Express delivery, no signature required."
            ) },
            { "PontLevis", Liste(
                "A drawbridge goes up and comes down. {name} only remembered the first half.",
                "{n} death for {name} {place}. Murder weapon: the front door.",
                "The drawbridge was meant to stop invaders. It stopped {name}, dead.",
                "{name} was waiting under the drawbridge. The drawbridge waits for no one."
            ) },
            { "Incinerateur", Liste(
                "{n} death for {name}, struck by lightning while taking out the trash.",
                "The saga will say Thor himself struck down {name}. It was the Obliterator.",
                "Obliterator safety distance: three steps. Distance kept by {name}: zero.",
                "{name} tried to get something back from the Obliterator. Bad idea."
            ) }
        };

        /// <summary>
        /// A French set with the same 22 keys and the same placeholder names as Francais, but with
        /// fewer lines under every key. Monstre has 8 lines against 12, Joueur 5 against 8, and
        /// Incinerateur 3 against 4. Most of its lines match the opening lines of the same key in
        /// Francais, with small wording changes. For example, it has "Cause de la {n} mort" where
        /// Francais has "Cause officielle de la {n} mort". Pour does not select this dictionary, so
        /// callers reach it through the field itself.
        /// </summary>
        public static readonly Dictionary<string, string> Anciennes = new Dictionary<string, string>
        {
            { "Monstre", Liste(
                "{nom} voulait juste dire bonjour. {tueur} n'était pas d'humeur.",
                "Cause de la {n} mort : {tueur}. Cause réelle : {nom} voulait voir de plus près.",
                "{nom} a livré un combat digne des dieux {lieu}. {tueur} l'a gagné.",
                "{nom} contre {tueur} : c'était serré pendant deux secondes.",
                "{tueur} entre dans la légende. {nom} en sort pour la {n} fois.",
                "Colis {nom} bien réceptionné {lieu}. Signé : {tueur}.",
                "{n} strophe de la saga : {nom} rencontre {tueur}. Fin de la strophe.",
                "{nom} avait un plan {lieu}. {tueur} en avait un meilleur."
            ) },
            { "Joueur", Liste(
                "{nom} et {tueur} avaient juré de mourir ensemble. {tueur} a pris du retard.",
                "Règlement de comptes entre amis {lieu}. {tueur} 1, {nom} 0.",
                "{tueur} visait un monstre. Le monstre va bien, {nom} en est à sa {n} mort.",
                "Rappel à {tueur} : {nom} figure sur la liste des alliés. Enfin, figurait.",
                "{nom} meurt pour la {n} fois {lieu}. {tueur} a tenu à participer."
            ) },
            { "Chute", Liste(
                "Odin a vu {nom} tomber {lieu}. Il a compté les rebonds.",
                "La descente, {nom} maîtrise. C'est l'arrivée qui pose problème.",
                "Contrôle de la gravité effectué par {nom} {lieu}. Résultat : conforme.",
                "{nom} n'est toujours pas un corbeau. {n} mort pour le vérifier.",
                "Les Valkyries emportent les braves au ciel. Pour sa {n} mort, {nom} a pris l'autre sens.",
                "{nom} a sauté {lieu}. Le sol, prévenu trop tard, n'a pas pu se déplacer.",
                "{n} mort : {nom} regarde toujours où {il/elle} met les pieds. Juste après."
            ) },
            { "Noyade", Liste(
                "{nom} pensait avoir pied {lieu}. {Il/Elle} n'avait pas pied.",
                "Niveau de l'eau : stable. {nom} : nettement en dessous.",
                "{n} mort pour {nom} {lieu}. Sa pierre tombale flotte, elle.",
                "Pour la {n} fois, {nom} part pour le Valhalla. En passant par le fond.",
                "Un radeau, c'est vingt bouts de bois. {nom} a préféré une {n} mort.",
                "Les corbeaux ont cherché {nom} {lieu}. Ils n'ont trouvé que des bulles.",
                "Le service des eaux confirme : {nom} sait nager. Pas longtemps, mais {il/elle} sait."
            ) },
            { "Arbre", Liste(
                "{nom} a abattu un arbre {lieu}. L'arbre a rendu la politesse.",
                "Rappel de sécurité : un arbre tombe toujours du côté où se tient {nom}.",
                "{n} mort pour {nom}. Le bois de chauffage se défend mieux que les trolls.",
                "Pour la {n} fois, {nom} tombe au combat {lieu}. L'ennemi était un arbre.",
                "Bilan de coupe : du bois, de la résine, et {nom} en dessous.",
                "{nom} repose sous sa dernière victime. Les scaldes trouvent ça poétique.",
                "{nom} y reste pour la {n} fois. Et c'est {lui/elle} qui tenait la hache."
            ) },
            { "Defaut", Liste(
                "{nom} est mort{e} {lieu}. Personne n'a vu, personne n'est surpris.",
                "{nom} est décédé{e}. Affaires à retirer sur place, compétences non remboursées.",
                "{nom} mourut en brave pour la {n} fois, dit la saga. La saga est polie.",
                "{nom} avait une seule consigne : rester en vie. {n} mort.",
                "Ici repose {nom} {lieu}. Enfin, surtout ses affaires.",
                "{n} mort pour {nom}. Cause inconnue, responsable bien connu{e}.",
                "Les Nornes avaient tissé un grand destin pour {nom}. Le fil a lâché {lieu}."
            ) },
            { "Feu", Liste(
                "Les dieux ont offert le feu aux mortels. {nom} confirme : mortels.",
                "Alerte incendie {lieu}. Départ de feu identifié : {nom}.",
                "On brûlait jadis les héros une fois morts. Pour sa {n} mort, {nom} a inversé l'ordre.",
                "{nom} s'est approché{e} du feu pour se réchauffer. Objectif largement dépassé.",
                "{nom}, {n} mort, servi{e} bien cuit{e} {lieu}. Personne n'avait rien commandé."
            ) },
            { "Poison", Liste(
                "{nom} gardait son hydromel antipoison pour une grande occasion. C'était sa {n} mort.",
                "Le poison a agi lentement {lieu}. {nom} a réagi encore plus lentement.",
                "{nom} rend l'âme pour la {n} fois. Par prudence, les corbeaux ne toucheront à rien.",
                "{nom} attendait que le poison passe. C'est {lui/elle} qui y est passé{e}.",
                "Les grands guerriers meurent debout. {nom} est mort{e} en se tenant le ventre."
            ) },
            { "Froid", Liste(
                "Températures en baisse {lieu}. {nom} a suivi la tendance.",
                "{nom} disait qu'il ne faisait pas si froid. {Il/Elle} ne dit plus rien.",
                "{n} mort : {nom} a claqué des dents, puis claqué tout court.",
                "{nom} a gelé {lieu}, figé{e} dans une pose héroïque. C'est déjà ça.",
                "Pour sa {n} mort, {nom} est sorti{e} sans cape. La cape est restée au chaud, dans un coffre."
            ) },
            { "SoiMeme", Liste(
                "{nom} porte plainte contre {nom}. Les deux parties ne se parlent plus.",
                "Odin demande qui a tué {nom} pour la {n} fois. {nom} lève la main.",
                "{nom} s'est occupé{e} de tout {lieu}. Les monstres n'ont rien eu à faire.",
                "Pour sa {n} mort, {nom} a enfin trouvé un adversaire à sa mesure : {lui/elle}-même."
            ) },
            { "Fumee", Liste(
                "{nom} a construit quatre murs, un toit et un feu. Il manquait un trou.",
                "Pour la {n} fois, {nom} rend son dernier souffle. Il fallait le rendre dehors.",
                "{n} mort pour {nom}, fumé{e} comme un saumon, à domicile.",
                "Qualité de l'air chez {nom} : médiocre. État de l'occupant{e} : pire."
            ) },
            { "Lave", Liste(
                "{nom} a mis un pied dans la lave pour voir. On a vu.",
                "Pour la {n} fois, {nom} se présente devant Odin. Encore fumant{e}.",
                "Précision utile : le sol orange n'est pas du sol. {nom} y laisse sa {n} vie.",
                "{nom} a coupé par la lave pour gagner du temps. Du temps, {il/elle} en a maintenant."
            ) },
            { "OceanBouillant", Liste(
                "{nom} voulait entrer dans l'histoire. {Il/Elle} est entré{e} dans la soupe.",
                "Avis aux navigateurs : la mer bout. {nom} a tenu à s'en assurer.",
                "Pour sa {n} mort, {nom} a choisi le bain chaud. Version définitive."
            ) },
            { "BordDuMonde", Liste(
                "La carte s'arrêtait là, {nom} non. {n} mort, la plus lointaine.",
                "Découverte du jour : le monde a un bord. {nom} ne pourra pas présenter ses conclusions.",
                "Le drakkar a passé le bord du monde. {nom} tient peut-être encore la barre."
            ) },
            { "Chariot", Liste(
                "Thor traverse le ciel sur son char. {nom} a pris le sien sur la tête.",
                "{nom} tirait le chariot. Dans la descente, le chariot a pris les devants.",
                "{n} mort pour {nom}, passé{e} sous un chariot. Vitesse au moment des faits : au pas."
            ) },
            { "Bateau", Liste(
                "Les grands rois reposent dans leur drakkar. {nom} repose sous le sien.",
                "{n} mort : {nom} s'est pris un bateau {lieu}. Oui, un bateau.",
                "Collision entre un bateau et {nom}. Seul le bateau est encore à flot."
            ) },
            { "Ecrasement", Liste(
                "Les dieux ont envoyé un signe à {nom} {lieu}. Lourd, le signe.",
                "{nom} se tenait exactement là où ça tombait. {n} mort.",
                "{nom} n'a rien vu venir {lieu}. C'était pourtant gros et bruyant."
            ) },
            { "Stalactite", Liste(
                "La stalactite, c'est celle qui tombe. {nom} révise avec sa {n} mort.",
                "{nom} est entré{e} dans la grotte la tête haute. C'était précisément le problème.",
                "Inspection du plafond par {nom} : une stalactite manquante, retrouvée depuis."
            ) },
            { "Baliste", Liste(
                "Notice de la baliste, page 1 : elle tire sur tout ce qui bouge. {nom} bougeait.",
                "{n} mort pour {nom} {lieu}. La baliste, elle, sait viser.",
                "{nom} a bâti une baliste pour garder son foyer. Elle le garde bien, même contre {nom}."
            ) },
            { "Catapulte", Liste(
                "{nom} a levé les yeux vers les dieux. C'était un rocher, et il arrivait vite.",
                "Bulletin météo : chutes de pierres isolées {lieu}, exclusivement sur {nom}.",
                "La catapulte visait ailleurs. Pour sa {n} mort, {nom} a fait le déplacement."
            ) },
            { "PontLevis", Liste(
                "Un pont-levis, ça monte et ça redescend. {nom} n'avait retenu que la moitié.",
                "{n} mort pour {nom} {lieu}. Arme du crime : la porte d'entrée.",
                "Le pont-levis devait arrêter les envahisseurs. Il a arrêté {nom}, net."
            ) },
            { "Incinerateur", Liste(
                "{n} mort pour {nom}, foudroyé{e} en sortant les poubelles.",
                "La saga dira que Thor en personne a foudroyé {nom}. C'était l'Oblitérateur.",
                "Distance de sécurité de l'Oblitérateur : trois pas. Distance retenue par {nom} : zéro."
            ) }
        };

        /// <summary>
        /// Returns Francais when the flag is true and Anglais when it is false. The result is the
        /// shared static instance, not a copy, so any change made through it is seen by every later
        /// caller and by direct readers of the field. The caller has to use placeholder names that
        /// match the chosen language: {nom}, {tueur} and {lieu} for true, and {name}, {killer} and
        /// {place} for false. For example, Pour(false)["Chute"] gives the ten English fall lines as
        /// one string with nine separators.
        /// </summary>
        public static Dictionary<string, string> Pour(bool francais) => francais ? Francais : Anglais;

        /// <summary>
        /// params lets each initializer pass its lines as separate arguments. string.Join places "
        /// | " only between consecutive items, with no leading or trailing separator. Liste("a",
        /// "b", "c") gives "a | b | c", a single line comes back unchanged, and no arguments give
        /// an empty string. Null elements become empty text. Splitting on " | " recovers the
        /// original lines only while no line contains that sequence itself, and none of the lines
        /// above do. Calling a static method from static field initializers is valid because
        /// methods do not depend on the order in which fields are initialised.
        /// </summary>
        private static string Liste(params string[] repliques) => string.Join(" | ", repliques);
    }
}
