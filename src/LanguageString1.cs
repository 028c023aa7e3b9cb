/*
 * Holds a fixed table of user-facing texts translated into 27 languages, kept as one static
 * two-dimensional string array that the rest of the program can read without creating a component
 * instance. The first row is a header of language codes, and each later row holds one text: its
 * numeric id in column 0, then one translation per language in header order. A lookup picks a row
 * by id and a column by language code, so changing a header position changes which translation
 * every row returns.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but everything it holds is static, so callers read the table as
/// LanguageString1.langStrings and no object in a scene is needed.
/// </summary>
public class LanguageString1 : MonoBehaviour
{
    /// <summary>
    /// Row 0 is the header ("id", then "en" at column 1 through "it" at column 27); rows 1 to 170
    /// carry ids "251" to "420" rising by one, so a row index is id minus 250, e.g. id 300 is row
    /// 50 and langStrings[50, 1] is the English text. A rectangular initializer must give every row
    /// the same length, so each new row needs exactly 28 cells or the code will not compile.
    /// readonly stops the field from being reassigned, but cells can still be overwritten at
    /// runtime. Some cells contain \n, which starts a new line wherever the text is shown.
    /// </summary>
    public static readonly string[,] langStrings =
    {
        {
            "id", "en", "es", "pt", "ar", "fr", "ja", "de", "ko", "hi", "zh", "ru", "tr", "vi", "ur", "uk", "fa", "th",
            "sr", "el", "ro", "hu", "cs", "lt", "be", "pl", "bg", "it"
        },
        {
            "251", "Watch Ad", "Ver anuncio", "Ver anúncio", "شاهد الإعلان", "Regarder l'annonce", "広告を見る", "Watch Ad",
            "시계 광고", "विज्ञापन देखें", "觀看廣告", "Смотреть объявление", "Reklamı İzleyin", "Xem quảng cáo",
            "اشتھارات دیکھیں", "Переглянути оголошення", "سازمان دیده بان آگهی", "ดูโฆษณา", "Ватцх Ад",
            "Παρακολούθηση διαφήμισης", "Urmăriți anunțul", "Nézd meg a hirdetést", "Přehrát reklamu", "Žiūrėti skelbimą",
            "Глядзець аб'яву", "Obejrzyj reklamę", "Гледайте рекламата", "Guarda l'annuncio"
        },
        {
            "252", "Moves", "Movimiento", "Mover", "الحركات", "Bouge toi", "移動する", "Bewegung", "움직임",
            "चाल", "移動", "Переехать", "Hareket", "Di chuyển", "اقدام", "Переміщення", "حرکت", "การเคลื่อนไหว",
            "Мовес", "Μετακινεί", "Mișcări", "Moves", "Přesune se", "Perkelia", "Рухаецца", "Porusza się", "Преминава",
            "Si muove"
        },
        {
            "253", "You have got", "Usted tiene", "Você tem", "لقد حصلت على", "Tu as", "あなたが持っている", "Du hast",
            "당신은 가지고있다", "आप पाने के", "你獲得了", "У тебя есть", "Sahipsin", "Bạn đã có", "آپ کو مل گیا ہے",
            "У вас є", "شما کردم", "คุณมี", "Мораш", "Εχετε", "Tu ai", "Neked van", "Máte", "Jūs turite", "Ў вас ёсць",
            "Ty masz", "Имате", "Tu hai"
        },
        {
            "254", "You have refill all the lives", "Has recargado todas las vidas", "Você preencheu todas as vidas",
            "لقد أعدت ملء جميع الأرواح", "Vous avez rechargé toutes les vies", "あなたはすべての人生を補充しました",
            "Sie haben alle Leben wieder aufgefüllt", "너는 모든 생명을 다시 채워 넣었다.", "तुमने सारा जीवन जोड़ दिया",
            "你已經重新填滿了所有生命", "Вы должны пополнить все жизни", "Bütün hayatları yeniden doldurdun",
            "Bạn đã nạp đầy tất cả cuộc sống", "آپ نے تمام زندگیوں کو دوبارہ بھر دیا ہے", "Ви поповнили все життя",
            "شما تمام زندگی را دوباره پر کنید", "คุณเติมชีวิตทั้งหมด", "Попунио си све животе", "Ξαναγεμίσετε όλες τις ζωές",
            "Ați reumple toate viețile", "Újratöltötte az életeket", "Naplň si všechny životy",
            "Jūs turite visą gyvenimą pildyti", "Вы папоўніце ўсё жыццё", "Masz całe życie", "Вие сте пълнили целия живот",
            "Hai riempito tutte le vite"
        },
        {
            "255", "Exit", "Salida", "Saída", "خروج", "Sortie", "出口", "Ausgang", "출구", "बाहर जाएं", "出口", "Выход",
            "çıkış", "Lối thoát hiểm", "باہر نکلیں", "Вхід", "خروج", "ทางออก", "Излаз", "Εξοδος", "Ieșire", "Kijárat",
            "Výstup", "Išeiti", "Выхад", "Wyjście", "изход", "Uscita"
        },
        {
            "256", "Tap 2 or more same colored cubes to collect them!", "Toque 2 o más cubos del mismo color para recogerlos!",
            "Toque em 2 ou mais cubos da mesma cor para recolhê-los!", "اضغط على مكعبين أو أكثر من نفس اللون لجمعها!",
            "Appuyez sur 2 ou plusieurs cubes de même couleur pour les collectionner!",
            "それらを収集するために2つ以上の同じ色の立方体をタップします！", "Tippe auf 2 oder mehr gleichfarbige Würfel, um sie zu sammeln!",
            "그들을 모으기 위해 2 개 이상의 동일한 색깔의 큐브를 가볍게 치십시오!",
            "उन्हें इकट्ठा करने के लिए 2 या अधिक समान रंगीन क्यूब्स को टैप करें!", "點擊2個或更多相同顏色的立方體來收集它們！",
            "Нажмите 2 или более кубиков одного цвета, чтобы собрать их!", "Toplamak için 2 veya daha fazla aynı renkli küplere hafifçe vurun!",
            "Chạm vào 2 hoặc nhiều hình khối cùng màu để thu thập chúng!", "ان کے جمع کرنے کے لئے 2 یا اس سے زیادہ رنگوں کی ہیوبیں تھپتھ لیں!",
            "Натисніть 2 або більше однакових кольорових кубиків, щоб зібрати їх!", "شیر 2 یا بیشتر مکعب های همان رنگ را به آنها جمع آوری!",
            "แตะ 2 หรือมากกว่าลูกบาศก์สีเดียวกันเพื่อรวบรวมพวกเขา!", "Додирните 2 или више коцкица исте боје како бисте их сакупили!",
            "Πατήστε 2 ή περισσότερα ίδια κύβους για να τα συλλέξετε!", "Atingeți 2 sau mai multe cuburi colorate pentru a le colecta!",
            "Koppintson 2 vagy több azonos színű kockára, hogy összegyűjtse őket!",
            "Klepněte na 2 nebo více stejných barevných kostek, abyste je mohli sbírat!",
            "Norėdami surinkti, bakstelėkite 2 ar daugiau tos pačios spalvos kubelių!",
            "Націсніце 2 ці больш аднолькавых каляровых кубоў, каб сабраць іх!",
            "Dotknij 2 lub więcej takich samych kolorowych kostek, aby je zebrać!",
            "Докоснете 2 или повече еднакви цветни куба, за да ги съберете!",
            "Tocca 2 o più stessi cubi colorati per raccoglierli!"
        },
        {
            "257", "Continue", "Omitir", "Pular", "متابعة", "Sauter", "スキップ", "Überspringen", "버킷", "कूद", "跳躍", "Пропускать",
            "atlamak", "Bỏ qua", "چھوڑ دو", "Пропустити", "پرش", "ต่อ", "Настави", "Να συνεχίσει", "Continua", "Folytatni",
            "Pokračovat", "Tęsti", "Працягнуць", "dalej", "продължи", "Continua"
        },
        {
            "258", "Collect the remaining cubes until the goal is complete!", "¡Recoge los cubos restantes hasta que la meta esté completa!",
            "Recolha os cubos restantes até que o objetivo esteja completo!", "اجمع المكعبات المتبقية حتى يكتمل الهدف!",
            "Ramassez les cubes restants jusqu'à la fin du but!", "目標が完了するまで残りのキューブを集めよう！",
            "Sammle die restlichen Würfel ein, bis das Ziel erreicht ist!", "목표가 완료 될 때까지 나머지 큐브를 수집하십시오!",
            "लक्ष्य पूरा होने तक शेष क्यूब्स को इकट्ठा करें!", "收集剩餘的立方體直到目標完成！", "Соберите оставшиеся кубики, пока цель не будет завершена!",
            "Hedef tamamlanana kadar kalan küpleri topla!", "Thu thập các hình khối còn lại cho đến khi mục tiêu hoàn thành!",
            "جب تک مقصد مکمل ہوجاتا ہے باقی بائیں جمع کریں!", "Збирайте кубики, що залишилися, поки мета не закінчиться!",
            "مکعب های باقی مانده را جمع کنید تا هدف کامل شود!", "รวบรวมก้อนที่เหลือจนกว่าเป้าหมายจะเสร็จสมบูรณ์!",
            "Сакупите преостале коцке док циљ не буде завршен!", "Συλλέξτε τους υπόλοιπους κύβους έως ότου ολοκληρωθεί ο στόχος!",
            "Strângeți cuburile rămase până când obiectivul este complet!", "Gyűjtsük össze a fennmaradó kockákat, amíg a cél nem teljes!",
            "Zbývající kostky sbírejte, dokud nebude cíl dokončen!", "Surinkite likusius kubelius, kol tikslas bus baigtas!",
            "Збірайце пакінутыя кубікі, пакуль мэта не скончыцца!", "Zbierz pozostałe kostki, dopóki cel nie zostanie ukończony!",
            "Съберете останалите кубчета, докато целта е завършена!", "Raccogli i cubi rimanenti fino a quando l'obiettivo è completo!"
        },
        {
            "259", "See what happens if you pop 5 matching cubes at once.", "Toque 5 cubos para crear un ROCKET!",
            "Toque 5 cubos para criar um ROCKET!", "شاهد ما يحدث إذا فجرت 5 مكعبات متطابقة دفعة واحدة.", "Appuyez sur 5 cubes pour créer une fusée!",
            "ロケットを作成するために5つのキューブをタップ！", "Tippen Sie auf 5 Würfel, um ein ROCKET zu erstellen!", "ROCKET을 만들려면 5 개의 큐브를 누릅니다!",
            "ROCKET बनाने के लिए 5 क्यूब्स टैप करें!", "點擊5個立方體創建一個火箭！", "Нажмите 5 кубов, чтобы создать РАКЕТУ!",
            "ROKET oluşturmak için 5 küp hafifçe vurun!", "Chạm vào 5 khối để tạo ROCKET!", "ایک راکٹ بنانے کے لئے 5 کیوبیں تھپتھ لیں!",
            "Натисніть 5 кубів, щоб створити ROCKET!", "ضربه بزنید 5 مکعب برای ایجاد یک راکت!",
            "ดูว่าเกิดอะไรขึ้นถ้าคุณป๊อปอัพ 5 คิวบ์พร้อมกัน",
            "Погледајте шта се дешава ако истодобно испустите 5 коцки.",
            "Δείτε τι θα συμβεί αν εμφανίσετε 5 κύβους ανάλογες ταυτόχρονα.",
            "Vedeți ce se întâmplă dacă afișați simultan 5 cuburi potrivite.",
            "Nézze meg, mi történik, ha egyszerre 5 illeszkedő kockát helyez el.", "Podívejte se, co se stane, když naraz narazíte 5 odpovídajících kostek.",
            "Pažiūrėkite, kas atsitiks, jei iš karto paliksite 5 atitikimo kubus.", "Паглядзіце, што адбудзецца, калі вы з'явіце адразу 5 адпаведных кубоў.",
            "Zobacz, co się stanie, jeśli wystrzelisz 5 pasujących kostek na raz.", "Вижте какво се случва, ако поп 5 кубчета съвпадат наведнъж.",
            "Guarda cosa succede se schiocchi 5 cubi corrispondenti contemporaneamente."
        },
        {
            "260", "You got a Rocket! Tap it!", "¡Genial! ¡Ahora toca el ROCKET para ver lo que hace!",
            "Ótimo! Agora toque no ROCKET para ver o que ele faz!", "حصلت على صاروخ! اضغط عليه!",
            "Génial! Maintenant, appuyez sur la fusée pour voir ce qu'il fait!", "すばらしいです！今それが何をするか見るためにROCKETをタップしてください！",
            "Großartig! Tippen Sie jetzt auf den ROCKET, um zu sehen, was er macht!", "큰! 이제 ROCKET을 탭하여 그것이 무엇인지 확인하십시오!",
            "महान! अब यह देखने के लिए ROCKET पर टैप करें!", "太好了！現在點擊火箭看看會發生什麼！", "Большой! Теперь нажмите на ракетку, чтобы увидеть, что он делает!",
            "Harika! Şimdi ne yaptığını görmek için ROKET'e dokunun!", "Tuyệt quá! Bây giờ chạm vào ROCKET để xem những gì nó làm!",
            "زبردست! اب اس کو دیکھنے کے لئے رواکٹ کو ٹیپ کریں!", "Чудово! Тепер натисніть ROCKET, щоб побачити, що він робить!",
            "عالی! حالا به ROCKET ضربه بزنید تا ببیند چه خبر است!", "คุณมีจรวด! แตะมัน!", "Имаш ракету! Тап ит!",
            "Πήρατε ένα Πυραύλα! Πατήστε το!", "Ai o rachetă! Apăsați-l!", "Van egy rakéta! Érintse meg!", "Máte raketu! Klepněte na něj!",
            "Turite raketą! Bakstelėkite jį!", "Вы атрымалі ракету! Націсніце на гэта!", "Masz rakietę! Dotknij go!",
            "Имаш ракета! Докоснете го!", "Hai un razzo! Toccalo!"
        },
        {
            "261", "Find out what you get if you pop 7 matching cubes at once.", "¡Ahora toca 7 cubos para crear una BOMBA!",
            "Agora toque em 7 cubos para criar uma BOMBA!", "اكتشف ما ستحصل عليه إذا فجرت 7 مكعبات متطابقة دفعة واحدة.", "Maintenant, appuyez sur 7 cubes pour créer une BOMBE!",
            "今7個のキューブをタップして爆弾を作りましょう！", "Tippen Sie nun auf 7 Würfel, um eine BOMBE zu erstellen!",
            "이제 7 개의 큐브를 탭하여 BOMB를 만드십시오!", "अब BOMB बनाने के लिए 7 क्यूब्स पर टैप करें!", "現在點擊7個立方體來創建炸彈！",
            "Теперь нажмите 7 кубов, чтобы создать бомбу!", "Şimdi bir BOMB oluşturmak için 7 küp dokunun!", "Bây giờ chạm vào 7 khối để tạo BOMB!",
            "اب بومب بنانے کے لئے 7 کیوبیں ٹپ کریں!", "Тепер натисніть 7 кубів, щоб створити BOMB!", "اکنون 7 مکعب برای ایجاد یک BOMB ضربه بزنید!",
            "ค้นหาสิ่งที่คุณจะได้รับหากคุณจับคู่ก้อน 7 ก้อนพร้อมกัน",
            "Сазнајте шта добијате ако истодобно испустите 7 одговарајућих коцки.",
            "Μάθετε τι παίρνετε αν εμφανίσετε 7 κύβους που ταιριάζουν ταυτόχρονα.",
            "Aflați ce obțineți dacă descoperiți 7 cuburi potrivite simultan.",
            "Tudja meg, hogy mit kap, ha egyszerre 7-es egyezésből áll.",
            "Zjistěte si, co dostanete, pokud vyskočíte 7 odpovídajících kostek najednou.",
            "Sužinokite, ką gausite, jei iš karto užsidėsite 7 atitikimo kubelius.",
            "Даведайцеся, што вы атрымліваеце, калі вы з'явіце адразу 7 адпаведных кубоў.",
            "Dowiedz się, co otrzymasz, jeśli wyrzucisz 7 pasujących kostek na raz.",
            "Разберете какво получавате, ако поп 7 съвпадащи кубчета наведнъж.",
            "Scopri cosa ottieni se schiocchi 7 cubi corrispondenti contemporaneamente."
        },
        {
            "262", "You got a Bomb! Tap it!", "¡Excelente! Toque la bomba para borrar los cubos alrededor!",
            "Excelente! Toque na BOMBA para limpar os cubos!", "حصلت على قنبلة! اضغط عليها!",
            "Excellent! Appuyez sur la BOMBE pour effacer les cubes!", "優秀な！周りのキューブをクリアするために爆弾をタップ！",
            "Ausgezeichnet! Tippe auf die BOMBE, um die Würfel zu löschen!", "우수한! BOMB를 탭하면 주변의 큐브를 지울 수 있습니다!",
            "अति उत्कृष्ट! चारों ओर क्यूब्स साफ़ करने के लिए BOMB टैप करें!", "優秀！點擊炸彈清除周圍的立方體！",
            "Отлично! Нажмите на бомбу, чтобы очистить кубики вокруг!", "Mükemmel! Etraftaki küpleri temizlemek için BOMB'a dokunun!",
            "Xuất sắc! Chạm vào BOMB để xóa các hình khối xung quanh!", "بہترین! کے ارد گرد کیوب کو صاف کرنے کے لئے BOMB تھپتھپائیں!",
            "Відмінно! Натисніть BOMB, щоб очистити кубики навколо!", "عالی! ضربه زدن به BOMB برای پاک کردن مکعب اطراف!",
            "คุณได้ระเบิดแล้ว! แตะมัน!", "Имаш бомбу! Тап ит!", "Έχεις μια βόμβα! Πατήστε το!", "Ai o bombă! Apăsați-l!",
            "Van egy bomba! Érintse meg!", "Máš bombu! Klepněte na něj!", "Jūs turite bombą! Bakstelėkite jį!", "Вы атрымалі бомбу! Націсніце на гэта!",
            "Masz bombę! Dotknij go!", "Имаш бомба! Докоснете го!", "Hai una bomba! Toccalo!"
        },
        {
            "263", "If you pop 9 matching cubes at once, you get a Magic Ball.", "Toque 9 cubos para crear una bola mágica!",
            "Toque em 9 cubos para criar uma BOLA MÁGICA!", "إذا فجرت 9 مكعبات متطابقة دفعة واحدة، تحصل على كرة سحرية.", "Appuyez sur 9 cubes pour créer une BALLE MAGIQUE!",
            "マジックボールを作成するために9個のキューブをタップ！", "Tippen Sie auf 9 Würfel, um einen MAGIC BALL zu erstellen!",
            "MAGIC BALL을 만들려면 9 개의 큐브를 누릅니다!", "एक जादू गेंद बनाने के लिए 9 क्यूब्स टैप करें!", "點擊9個立方體創建一個魔術球！",
            "Нажмите 9 кубов, чтобы создать волшебный шар!", "MAGIC BALL oluşturmak için 9 küp hafifçe vurun!", "Chạm vào 9 khối để tạo BÓNG ĐÁ!",
            "ایک مقناطیسی گیند بنانے کے لئے 9 کیوبیں ٹیپ کریں!", "Натисніть 9 кубів, щоб створити МАГІЧНИЙ ТІЛЬ!", "برای ایجاد یک توپ MAGIC 9 کوبه ضربه بزنید",
            "หากคุณจับคู่ลูกบาศก์ 9 ลูกพร้อมกันคุณจะได้รับ Magic Ball", "Ако истодобно попадате 9 коцки, добићете Магиц Балл.",
            "Εάν ανοίξετε 9 κύβους που ταιριάζουν ταυτόχρονα, έχετε μια μαγική μπάλα.",
            "Dacă pop 9 cuburi de potrivire simultan, veți obține o minge de magie.",
            "Ha egyszerre 9 megfelelő kockát találsz, kapsz egy Magic Ball-ot.",
            "Pokud narazíte na 9 odpovídajících kostek, dostanete kouzelný míč.",
            "Jei iš karto paliksite 9 atitikimo kubelius, gausite Magic Ball.",
            "Калі вы з'явіце 9 кубоў, якія адпавядаюць адначасова, вы атрымаеце Magic Ball.",
            "Jeśli uruchomisz 9 pasujących kostek na raz, otrzymasz Magiczną Kulę.",
            "Ако извадите 9 съвпадащи кубчета наведнъж, ще получите Magic Ball.",
            "Se schiocchi 9 cubetti corrispondenti contemporaneamente, ottieni una Sfera magica."
        },
        {
            "264", "The Magic Ball clears all cubes of the same color. Tap it!", "¡Increíble! Toque la bola mágica para recoger los cubos de ese color!",
            "Surpreendente! Toque na MAGIC BALL para recolher os cubos dessa cor!", "الكرة السحرية تزيل جميع المكعبات من نفس اللون. اضغط عليها!",
            "Incroyable! Appuyez sur la BOULE MAGIQUE pour collecter les cubes de cette couleur!", "すごい！その色のキューブを集めるためにMAGIC BALLをタップしてください！",
            "Tolle! Berühre den MAGIC BALL, um die Würfel dieser Farbe zu sammeln!", "놀랄 만한! MAGIC BALL을 탭하면 해당 색상의 큐브를 수집 할 수 있습니다!",
            "गजब का! उस रंग के क्यूब्स को इकट्ठा करने के लिए मैजिक बॉल पर टैप करें!", "太神奇了！ 點擊魔法球來收集那種顏色的立方體！",
            "Удивительно! Нажмите на волшебный шарик, чтобы собрать кубики этого цвета!",
            "Şaşırtıcı! Bu renkteki küpleri toplamak için MAGIC BALL düğmesine dokunun!", "Kinh ngạc! Chạm vào MAGIC BALL để thu thập các khối màu đó!",
            "حیرت انگیز! اس رنگ کے کیوب جمع کرنے کے لئے جادو کی گیند کو تھپتھپائیں!", "Дивовижний! Торкніться MAGIC BALL, щоб зібрати кубики цього кольору!",
            "شگفت انگیز! توپ MAGIC برای جمع آوری مکعب های آن رنگ ضربه بزنید!",
            "ลูกบอลเวทย์จะล้างลูกบาศก์ทั้งหมดที่มีสีเดียวกัน แตะมัน!", "Магиц Балл брише све коцке исте боје. Тап ит!",
            "Η Magic Ball καθαρίζει όλους τους κύβους του ίδιου χρώματος. Πατήστε το!",
            "Magic Ball curăță toate cuburile de aceeași culoare. Apăsați-l!",
            "A Magic Ball törli az azonos színű kockákat. Érintse meg!",
            "Magic Ball vymaže všechny kostky stejné barvy. Klepněte na něj!",
            "„Magic Ball“ išvalo visas tos pačios spalvos kubelius. Bakstelėkite jį!",
            "Magic Ball ачышчае ўсе кубікі аднаго колеру. Націсніце на гэта!",
            "Magiczna kula usuwa wszystkie kostki tego samego koloru. Dotknij go!",
            "Magic Ball изчиства всички кубчета от един и същи цвят. Докоснете го!",
            "La Sfera Magica cancella tutti i cubi dello stesso colore. Toccalo!"
        },
        {
            "265", "Tap connected items to make a powerful explosion!", "Toque los elementos conectados para hacer una explosión de gran alcance!",
            "Toque nos itens conectados para fazer uma explosão poderosa!", "اضغط على العناصر المتصلة لإحداث انفجار قوي!",
            "Appuyez sur les objets connectés pour créer une puissante explosion!", "強力な爆発をするために関連項目をタップ！",
            "Tippen Sie auf verbundene Elemente, um eine starke Explosion zu verursachen!", "강력한 폭발을 위해 연결된 항목을 탭하십시오!",
            "एक शक्तिशाली विस्फोट करने के लिए जुड़ा हुआ आइटम टैप करें!", "點擊連接的項目以進行強大的爆炸！",
            "Нажмите связанные предметы, чтобы сделать мощный взрыв!", "Güçlü bir patlama yapmak için bağlı öğelere dokunun!",
            "Chạm vào các mục được kết nối để tạo ra một vụ nổ mạnh mẽ!", "ایک طاقتور دھماکے بنانے کیلئے منسلک اشیاء کو تھپتھوائیں!",
            "Натисніть під'єднані елементи, щоб здійснити потужний вибух!", "برای ایجاد یک انفجار قوی، روی موارد متصل شده ضربه بزنید!",
            "แตะรายการที่เชื่อมต่อเพื่อระเบิด!", "Додирните повезане ставке да бисте извршили снажну експлозију!",
            "Πατήστε τα συνδεδεμένα στοιχεία για να κάνετε μια ισχυρή έκρηξη!", "Atingeți elementele conectate pentru a face o explozie puternică!",
            "Érintse meg a csatlakoztatott elemeket, hogy erős robbanás történjen!", "Klepněte na připojené položky, abyste vytvořili silný výbuch!",
            "Bakstelėkite prijungtus elementus, kad galėtumėte padaryti galingą sprogimą!", "Націсніце на падлучаныя прадметы, каб зрабіць магутны выбух!",
            "Dotknij podłączonych elementów, aby dokonać potężnej eksplozji!", "Докоснете свързани елементи, за да направите мощна експлозия!",
            "Tocca gli oggetti collegati per fare una potente esplosione!"
        },
        {
            "266", "Tap cubes next to a BALLOON to collect it!", "Toque cubos junto a un GLOBO para recogerlo!",
            "Toque nos cubos ao lado de um BALÃO para coletá-lo!", "اضغط على المكعبات المجاورة للبالون لجمعه!", "Appuyez sur les cubes à côté d'un ballon pour le récupérer!",
            "それを収集するためにバルーンの横にあるキューブをタップ！", "Tippe Würfel neben einem BALLON, um ihn zu sammeln!",
            "BALLOON 옆의 큐브를 눌러서 수집하십시오!", "इसे इकट्ठा करने के लिए एक गुब्बारे के बगल में क्यूब्स को टैप करें!",
            "點擊氣球旁邊的立方體來收集它！", "Нажмите кубики рядом с шариком, чтобы собрать его!", "Toplamak için bir BALON'un yanındaki küplere hafifçe vurun!",
            "Nhấn vào các hình khối bên cạnh BALLOON để thu thập nó!", "BALLOON اس کے جمع کرنے کے بعد کیوبیں ٹیپ کریں!",
            "Натисніть кубики поруч з BALLOON, щоб зібрати його!", "شیر مکعب کنار یک توپ برای جمع آوری آن!",
            "แตะก้อนถัดจากลูกโป่งเพื่อรวบรวมมัน!", "Додирните коцке поред БАЛОНА да бисте их покупили!",
            "Κτυπήστε κύβους δίπλα σε ένα BALLOON για να το συλλέξετε!",
            "Apăsați cuburi de lângă un BALLOON pentru al colecta!", "Érintse meg a kockákat a BALLOON mellett, hogy összegyűjtse!",
            "Klepněte na kostky vedle BALLOONu, abyste ho shromáždili!", "Palieskite kubelius šalia BALLOON, kad jį surinktumėte!",
            "Націсніце кубікі побач з BALLOON, каб сабраць яго!", "Dotknij kostki obok BALONU, aby je zebrać!",
            "Чукнете кубчета до BALLOON, за да ги съберете!", "Tocca i cubetti accanto a un PALLONCINO per raccoglierlo!"
        },
        {
            "267", "Bring a POPSICLES to the bottom to collect it!", "¡Lleva un POPSICLES al fondo para recogerlo!",
            "Traga um POPSICLES para o fundo para coletá-lo!", "أوصل المثلجات إلى الأسفل لجمعها!", "Amenez un POPSICLES au fond pour le ramasser!",
            "それを集めるために一番下にPOPSICLESを持ってきてください！", "Bring ein POPSICLES zum Abholen!", "POPSICLES를 아래로 가져 와서 그것을 모으십시오!",
            "इसे इकट्ठा करने के लिए नीचे एक POPSICLES लाओ!", "將冰棒降落到底部以收集它！", "Принесите ОПИСАНИЕ на дно, чтобы собрать его!",
            "Bir POPSICLES'i toplamak için en altına getir!", "Mang một POPSICLES xuống phía dưới để thu thập nó!",
            "اسے جمع کرنے کے لئے پوپوں کو نچلے حصے پر لے لو!", "Принесіть ПОСИКЛІ на дно, щоб зібрати його!",
            "یک POPSICLES را به پایین بکشید تا آن را جمع آوری کنید!", "นำ POPSICLES มาที่ด้านล่างเพื่อรวบรวม!",
            "Донесите ПОПСИЦЛЕС на дно да је покупите!", "Φέρτε ένα POPSICLES στο κάτω μέρος για να το συλλέξετε!",
            "Aduceți un POPSICLES în partea de jos pentru a-l colecta!", "Hozd egy POPSICLES-et az aljára, hogy összegyűjtsd!",
            "Přineste POPSICLES na dno, abyste ho sbírali!", "Surinkite POPSICLES į apačią, kad surinktumėte!",
            "Прынясіце POPSICLES на дно, каб сабраць яго!", "Przynieś POPSICLES na dno, aby je zebrać!",
            "Донесете POPSICLES на дъното, за да го съберете!", "Porta in basso un POPSICLE per raccoglierlo!"
        },
        {
            "268", "Tap cubes in a BUBBLE to collect it!", "¡Toca los cubos en una BURBUJA para cerrarla!",
            "Toque nos cubos em uma BOLHA para limpá-la!", "اضغط على المكعبات داخل الفقاعة لجمعها!",
            "Appuyez sur les cubes dans une bulle pour le fermer!", "それを閉じるために泡の中に立方体をタップ！",
            "Tippe in einer BUBBLE auf Würfel, um sie zu fassen!", "그것을 닫으려면 버블에서 큐브를 탭하십시오!",
            "इसे साफ़ करने के लिए किसी BUBBLE में क्यूब्स को टैप करें!", "點擊泡泡中的立方體來消除它！", "Нажмите кубики в пузырьке, чтобы закрыть его!",
            "Gizlemek için bir BUBBLE içindeki küplere hafifçe vurun!", "Chạm vào các hình khối trong BUBBLE để làm mờ nó!",
            "ایک بوببل میں کیوب کو ٹیپ کرنے کیلئے اسے ٹیپ کریں!", "Натисніть кубики в бульбашці, щоб приховати його!",
            "شیر مکعب در یک BUBBLE به آن را تحت الشعاع قرار دادن!", "แตะก้อนใน BUBBLE เพื่อรวบรวมมัน!",
            "Додирните коцке у БУББЛЕ-у да бисте их покупили!", "Πατήστε κύβους σε ένα BUBBLE για να το συλλέξετε!",
            "Apăsați cuburi într-un BUBBLE pentru a le colecta!", "Érintse meg a kockákat egy BUBBLE-ban, hogy összegyűjtse!",
            "Klikněte na kostky v BUBBLE, abyste ho shromáždili!", "Bakstelėkite kubelius, kad surinktumėte!", "Націсніце кубікі ў BUBBLE, каб сабраць яго!",
            "Dotknij kostki w BUBBLE, aby je zebrać!", "Чукнете кубчета в BUBBLE, за да ги съберете!", "Tocca i cubi in una BOLLA per raccoglierla!"
        },
        {
            "269", "Tap cubes next to a CRATE to break it!", "Toque los cubos junto a un CRATE para romperlo!",
            "Toque nos cubos ao lado de uma CRATE para quebrá-lo!", "اضغط على المكعبات المجاورة للصندوق لكسره!",
            "Appuyez sur les cubes à côté d'un CRATE pour le casser!", "それを破るためにCRATEの横にあるキューブをタップ！",
            "Tippe Würfel neben einer Kiste, um sie zu brechen!", "CRATE 옆의 큐브를 탭하면 깨집니다.",
            "इसे तोड़ने के लिए CRATE के आगे क्यूब्स टैप करें!", "點擊箱子旁邊的立方體來打破它！", "Нажмите кубики рядом с ящиком, чтобы разбить его!",
            "Kırmak için bir CRATE yanındaki küplere hafifçe vurun!", "Chạm vào các hình khối bên cạnh một CRATE để phá vỡ nó!",
            "اس کو توڑنے کیلئے CRATE کے آگے کیوبیں ٹیپ کریں!", "Натисніть кубики поруч із CRATE, щоб розірвати це!",
            "شیر مکعب در کنار یک CRATE برای شکستن آن!", "แตะก้อนถัดจากลังเพื่อทำลายมัน!",
            "Додирните коцке поред ЦРАТЕ-а да бисте их разбили!", "Κτυπήστε κύβους δίπλα στο CRATE για να το σπάσετε!",
            "Apăsați cuburile de lângă CRATE pentru a le rupe!", "Érintse meg a kockákat a CRATE mellett, hogy megtörje!",
            "Poklepejte na kostky vedle CRATE, abyste ji rozbili!", "Norėdami sulaužyti, palieskite kubus šalia CRATE!",
            "Націсніце кубікі побач з скрыняй, каб зламаць яго!", "Dotknij kostki obok CRATE, aby je złamać!",
            "Чукнете кубчета до CRATE, за да го счупите!", "Tocca i cubetti accanto a un CRATE per romperlo!"
        },
        {
            "270", "Tap cubes next to a SHEEP to collect SHEEP'S MILK!", "Toca los cubos al lado de un OVEJAS para recolectar LECHE DE OVEJAS!",
            "Toque em cubos ao lado de um SHEEP para coletar o leite de ovelha!", "اضغط على المكعبات المجاورة للخروف لجمع حليب الغنم!",
            "Appuyez sur les cubes à côté d'un mouton pour récupérer le lait de mouton!", "SHEEPの横にあるキューブをタップしてSHEEPのミルクを集めよう！",
            "Tippe auf Würfel neben einer SCHAFE, um SCHAFSMILCH zu sammeln!", "SHEEP 옆에있는 큐브를 살짝 눌러 SHEEP 'S MILK을 수집하십시오!",
            "SHEEP'S MILK इकट्ठा करने के लिए एक SHEEP के आगे क्यूब्स टैप करें!", "點擊羊旁邊的立方體來收集羊奶！",
            "Нажмите кубики рядом с овец, чтобы собрать молоко овцы!", "SHEEP'S SÜTÜNÜ toplamak için SHEEP'in yanındaki küplere hafifçe vurun!",
            "Chạm vào các hình khối bên cạnh một SHEEP để thu thập SỮA CỦA SHEEP!", "شے کے ملبے کو جمع کرنے کے لئے شیف کے آگے کیوبیں ٹیپ کریں!",
            "Натискайте кубики поруч з ОВКОМ, щоб зібрати МОЛОК ОВИЩИНИ!", "برای جمع آوری شیر شیر، مکعب ها را در کنار SHEEP ضربه بزنید!",
            "แตะก้อนถัดจาก SHEEP เพื่อรวบรวมนมแกะ!", "Додирните коцке поред ОВЦЕ да сакупите овчје млијеко!",
            "Πατήστε κύβους δίπλα σε ένα ΩΡΙ για να μαζέψετε ΓΑΛΑΚΤΩΜΑ!",
            "Apăsați cuburile de lângă OVĂ pentru a colecta LAPTEA OELULUI!",
            "Érintse meg a kockákat a SHEEP mellé, hogy összegyűjtse a SHEEP'S MILK-t!",
            "Klepněte na kostky vedle SHEEP, abyste shromáždili MLÉKO!",
            "Palieskite kubelius šalia SHEEP, kad surinktumėte SHEEP'S PIENĄ!",
            "Націсніце кубікі побач з авечкай, каб сабраць малако авечак!",
            "Dotknij kostki obok OWCE, aby zebrać MLEKO OWCZE!", "Чукнете кубчета до ОВЦЕ, за да съберете МЛЯКО!",
            "Tocca i cubetti accanto a un SHEEP per raccogliere il LATTE DI PECORA!"
        },
        {
            "271", "Make a color match next to a COLORED BALLOON to collect it!", "¡Haz una combinación de colores junto a un GLOBO DE COLOR para recogerlo!",
            "Faça uma correspondência de cor ao lado de um BALÃO COLORIDO para coletá-lo!", "اصنع تطابقًا لونيًا بجوار البالون الملون لجمعه!",
            "Faites une correspondance de couleur à côté d'un BALLON COLORÉ pour le collectionner!",
            "それを収集するために色のバルーンの横に色の一致を作ります！", "Stelle einen Farbabgleich neben einem FARBIGEN BALLON ein, um ihn zu sammeln!",
            "컬러 볼 옆에 컬러 매치를 만들어 수집하십시오!", "इसे इकट्ठा करने के लिए एक रंगीन गेंद के बगल में एक रंग मैच बनाओ!",
            "在彩色板條箱旁邊進行顏色匹配以收集它", "Сделайте цветную комбинацию рядом с ЦВЕТНЫМ ШАРОМ, чтобы собрать его!",
            "Toplamak için bir RENKLİ BALON yanına renk uyumu yapın!", "Tạo một màu phù hợp bên cạnh BALLOON MÀU để thu thập nó!",
            "اس کے جمع کرنے کے لئے ایک رنگنے بلون کے پیچھے ایک رنگ میچ بنائیں!", "Зробіть збіг кольорів поруч із кольоровим кулькою, щоб зібрати його!",
            "یک بازی رنگی در کنار یک توپ رنگی ایجاد کنید تا آن را جمع آوری کنید!", "สร้างการจับคู่สีถัดจากลูกโป่งสีเพื่อรวบรวม!",
            "Подесите боју поред боје у боји да је покупите!", "Κάντε μια αντιστοιχία χρώματος δίπλα σε ένα COLORED BALLOON για να το συλλέξετε!",
            "Faceți o potrivire a culorilor lângă un BALLOON COLORAT pentru a-l colecta!",
            "Készítsen színt egy COLORED BALLOON mellé, hogy összegyűjtse!", "Udělejte si barevnou shodu vedle COLORED BALLOON, abyste ji mohli vyzvednout!",
            "Padarykite spalvų rungtynes \u200B\u200Bšalia „COLORED BALLOON“, kad jį surinktumėte!", "Зрабі колер супадзеннем каля Каляровага шара, каб сабраць яго!",
            "Zrób kolorową zapałkę obok KOLOROWANEGO BALONU, aby go zebrać!", "Направете мач за цвят до ЦВЕТЕН БАЛОН, за да го съберете!",
            "Crea una corrispondenza colore accanto a un PALLONCINO COLORATO per raccoglierlo!"
        },
        {
            "272", "Make 2 matches next to a CORN to collect it!", "¡Haz 2 partidos junto a un MAÍZ para recogerlo!",
            "Faça 2 jogos ao lado de um CORN para coletá-lo!", "اصنع تطابقين بجوار الذرة لجمعها!",
            "Faites 2 allumettes à côté d'un MAÏS pour le récupérer!", "それを集めるためにCORNの横にある2つのマッチを作ってください！",
            "Machen Sie 2 Streichhölzer neben einem CORN, um ihn zu sammeln!", "CORN 옆에 2 개의 일치 항목을 만들어 수집하십시오!",
            "इसे इकट्ठा करने के लिए एक कॉर्न के बगल में 2 मैच करें!", "在玉米旁邊做2次消除來收集它！", "Сделайте 2 матча рядом с мозолью, чтобы собрать его!",
            "Toplamak için bir CORN yanında 2 maç yapın!", "Thực hiện 2 trận đấu bên cạnh một CORN để thu thập nó!",
            "اس کو جمع کرنے کے لئے ایک CORN کے آگے 2 میچ بنائیں!", "Зробіть 2 матчі поруч з КОРНОМ, щоб зібрати його!",
            "برای جمع آوری آن 2 بار در کنار یک ذکر بسازید!", "ทำไม้ขีด 2 อันถัดจาก CORN เพื่อรวบรวม!",
            "Направите 2 утакмице поред ЦОРН-а да их сакупите!", "Κάντε 2 αγώνες δίπλα σε ένα CORN για να το συλλέξετε!",
            "Faceți 2 meciuri de lângă un CORN pentru al colecta!", "Készíts 2 mérkőzést a CORN mellé, hogy összegyűjtse!",
            "Udělejte 2 zápasy vedle CORN, abyste si je mohli vyzvednout!", "Padarykite 2 rungtynes \u200B\u200Bšalia CORN, kad surinktumėte!",
            "Зрабіце 2 матчы побач з CORN, каб сабраць яго!", "Zrób 2 mecze obok KUKURYDZY, aby je zebrać!",
            "Направете 2 мача до CORN, за да го съберете!", "Crea 2 partite accanto a un MAIS per raccoglierlo!"
        },
        {
            "273", "Tap cubes next to the JELLY before it spreads!", "Toque los cubos junto a la gelatina antes de que se propague!",
            "Toque nos cubos ao lado da JELLY antes de se espalhar!", "اضغط على المكعبات المجاورة للهلام قبل أن ينتشر!",
            "Appuyez sur les cubes à côté de la gelée avant qu'elle ne se propage!", "それが広がる前にジェリーの横にあるキューブをタップ！",
            "Klopfen Sie Würfel neben dem JELLY, bevor er sich ausbreitet!", "확산되기 전에 JELLY 옆의 큐브를 누릅니다!",
            "फैलने से पहले JELLY के आगे क्यूब्स को टैप करें!", "在果凍蔓延之前點擊果凍旁邊的立方體！！", "Нажмите кубики рядом с желе, прежде чем он распространяется!",
            "Yayılmadan önce JELLY'nin yanındaki küplere hafifçe vurun!", "Chạm vào các hình khối bên cạnh JELLY trước khi nó lan rộng!",
            "پھیلنے سے پہلے JELLY کے آگے کیوبیں ٹیپ کریں!", "Натискайте кубики поруч з JELLY, перш ніж він пошириться!", "قبل از پخش شدن، مکعب های کنار جیلی را لمس کنید!",
            "แตะก้อนถัดจากเยลลี่ก่อนที่มันจะกระจาย!", "Додирните коцке поред ЈЕЛЛИ-а пре него што се шири!",
            "Πατήστε κύβους δίπλα στο JELLY προτού εξαπλωθεί!", "Apăsați cuburile de lângă JELLY înainte de a se răspândi!",
            "Érintse meg a kockákat a JELLY mellett, mielőtt elterjed!", "Než se šíří, poklepejte na kostky vedle JELLY!",
            "Bakstelėkite kubelius šalia JELLY, kol jis sklinda!", "Націсніце кубікі побач з жэле, перш чым яна распаўсюдзіцца!",
            "Stuknij kostki obok JELLY, zanim się rozprzestrzeni!", "Докоснете кубчета до JELLY, преди да се разпространи!",
            "Tocca i cubetti accanto alla JELLY prima che si diffonda!"
        },
        {
            "274", "Make a color match next to a COLORED CRATE to collect it!", "¡Haz una combinación de colores al lado de un COLORED CRATE para recogerlo!",
            "Faça uma correspondência de cor ao lado de uma COLORIDA para coletá-la!", "اصنع تطابقًا لونيًا بجوار الصندوق الملون لجمعه!",
            "Faites une correspondance de couleur à côté d'un CRATE COLORÉ pour le collectionner!", "それを収集するために、色のついたクレートの隣に色合わせをしてください！",
            "Machen Sie eine Farbanpassung neben einer farbigen Kiste, um sie zu sammeln!", "COLORED CRATE 옆에 컬러 매치를 만들어 그것을 수집하십시오!",
            "इसे इकट्ठा करने के लिए एक रंग की अवस्था के बगल में एक रंग मैच बनाओ!", "在彩色板條箱旁邊進行顏色匹配以收集它", "Сделайте цветную комбинацию рядом с ЦВЕТНЫМ ЯЩИКОМ, чтобы собрать его!",
            "Toplamak için RENKLİ BİR KREDİ yanındaki renk eşleşmesi yapın!", "Tạo một màu phù hợp bên cạnh một CRATE MÀU để thu thập nó!",
            "اس کے جمع کرنے کے لئے ایک رنگا رنگ کی کریٹ کے آگے ایک رنگ میچ بنائیں!", "Зробіть збіг кольорів поруч із кольоровим CRATE, щоб зібрати його!",
            "یک رنگ رنگی در کنار کریستال رنگی برای جمع آوری آن ایجاد کنید!", "จับคู่สีถัดจากลังสีเพื่อรวบรวม!",
            "Подесите боју поред боје у боји да бисте је сакупили!", "Κάντε μια αντιστοιχία χρώματος δίπλα σε ένα COLORED CRATE για να το συλλέξετε!",
            "Efectuați o potrivire a culorilor lângă un CREARAT COLORAT pentru a-l colecta!", "Készíts egy színt a COLORED CRATE mellett, hogy összegyűjtse!",
            "Udělejte si barevný zápas vedle COLORED CRATE, abyste ho mohli vyzvednout!", "Padarykite spalvų rungtynes \u200B\u200Bšalia „COLORED CRATE“, kad jį surinktumėte!",
            "Зрабіце каляровы матч побач з Каляровы скрыню, каб сабраць яго!", "Dopasuj kolor obok KOLOROWEJ KRATY, aby ją zebrać!",
            "Направете съвпадение на цветовете до ЦВЕТЕН КРАЙ, за да го съберете!",
            "Fai una corrispondenza di colore accanto a una CASSETTA COLORATA per raccoglierla!"
        },
        {
            "275", "ONE EYED MONSTER can only be cleared by Rocket or Bomb!", "¡ONE EYED MONSTER solo puede ser eliminado por Rocket o Bomb!",
            "UM MONSTRO EYED só pode ser limpo por Rocket ou Bomb!", "لا يمكن إزالة الوحش ذي العين الواحدة إلا بالصاروخ أو القنبلة!",
            "ONE MONSTER AUX YEUX ne peut être éliminé que par Rocket ou Bomb!", "1つ目のモンスターはロケット弾または爆弾でしかクリアできません！",
            "EIN EYY MONSTER kann nur von Rakete oder Bombe gelöscht werden!", "ONE EYED MONSTER는 로켓이나 폭탄으로 만 지울 수 있습니다!",
            "केवल एक रॉकेट या रॉकेट द्वारा साफ किया जा सकता है!", " 一個眼睛的怪物只能通過火箭或炸彈清除！",
            "ОДИН ГЛАЗНЫЙ МОНСТР можно очистить только с помощью ракеты или бомбы!", "BİR GÖZLÜK MONSTER sadece Roket veya Bomba ile temizlenebilir!",
            "ONE EYED MONSTER chỉ có thể bị xóa bởi Rocket hoặc Bomb!", "راکشس یا بم کی طرف سے صرف ایک بچہ مہیا صرف صاف کیا جا سکتا ہے!",
            "ОДИН ОЧИЩЕНИЙ МОНСТЕР можна очистити тільки ракетою або бомбою!", "ONE MONSTER EYED می تواند تنها توسط راکت یا بمب پاک شود!",
            "ONE EYED MONSTER สามารถล้างได้ด้วย Rocket หรือ Bomb เท่านั้น!",
            "ЈЕДАН ЕИЕД МОНСТЕР може бити очишћен само ракетом или бомбом!",
            "Το ONE EYED MONSTER μπορεί να καθαριστεί μόνο από Rocket ή Bomb!",
            "ONE EYED MONSTER poate fi curățat numai de Rocket sau Bomb!", "ONE EYED MONSTER-t csak Rocket vagy Bomb végezhet!",
            "ONE EYED MONSTER může být vymazán pouze raketou nebo bombou!",
            "ONE EYED MONSTER gali būti pašalintas tik „Rocket“ arba „Bomb“!",
            "Адзін вачэй можа быць ачышчаны толькі ад ракеты або бомбы!", "ONE EYED MONSTER można usunąć tylko za pomocą rakiety lub bomby!",
            "ЕДИН ОЧИТЕЛ НА ОЧИТЕ може да бъде изчистен само от Ракета или Бомба!",
            "UN MONDO EYED può essere cancellato solo da Razzo o Bomba!"
        },
        {
            "276", "Tap cubes next to WATERMELON  to collect WATERMELON DISH down!", "¡Toca los cubos junto a la SANDÍA para recoger el PLATO de la SANDÍA abajo!",
            "Toque nos cubos ao lado de WATERMELON para coletar o WATERMELON DISH down!", "اضغط على المكعبات المجاورة للبطيخ لجمع طبق البطيخ في الأسفل!",
            "Appuyez sur les cubes à côté de WATERMELON pour récupérer le plat de WATERMELON PLAT!",
            "WATERMELONの隣にあるキューブをタップして、WATERMELON DISHを集めよう！", "Tippe Würfel neben WASSERMELONE an, um WASSERMELON-TELLER zu sammeln!",
            "WATERMELON DISH를 수집하려면 WATERMELON 옆의 큐브를 누릅니다!", "वाटरशेलन डिश को इकट्ठा करने के लिए वाटरमेनन के आगे क्यूब्स को टैप करें!",
            "點擊西瓜旁邊的立方體，收集西瓜拼盤", "Нажмите кубики рядом с WATERMELON, чтобы собрать блюдо WATERMELON!",
            "WATERMELON DISH'i toplamak için WATERMELON yanındaki küplere hafifçe vurun!", "Chạm vào các hình khối bên cạnh WATERMELON để thu thập DISH BÌNH DƯƠNG!",
            "واٹریمن کے بعد واٹریمن ڈش جمع کرنے کے بعد کیوبیں ٹیپ کریں!", "Натискайте кубики поруч із WATERMELON, щоб зібрати ВОДОЛОГОВІ БАШКИ!",
            "شیر آب در کنار WATERMELON برای جمع آوری WATERMELON DISH پایین!", "แตะก้อนถัดจาก WATERMELON เพื่อรวบรวมจาน WATERMELON ลง!",
            "Додирните коцке поред ВАТЕРМЕЛОН-а да бисте скупили ВАТЕРМЕЛОН ДИСХ!", "Πατήστε κύβους δίπλα στο WATERMELON για να συλλέξετε το WATERMELON DISH!",
            "Apăsați cuburi de lângă WATERMELON pentru a colecta WATERMELON DISH!", "Érintse meg a WATERMELON melletti kockákat, hogy a WATERMELON DISH-ot összegyűjtse!",
            "Poklepejte na kostky vedle WATERMELON, abyste shromáždili WATERMELON DISH!", "Bakstelėkite kubelių šalia WATERMELON, kad surinktumėte WATERMELON DISH!",
            "Націсніце кубікі побач з WATERMELON, каб сабраць страва WATERMELON ўніз!", "Dotknij kostki obok WATERMELON, aby zebrać WATERMELON DISH!",
            "Чукнете кубчета до WATERMELON, за да съберете ВОДЕЛЕТО!", "Tocca i cubetti accanto a WATERMELON per raccogliere il PIATTO DI ANGURIA!"
        },
        {
            "277", "Make 2 consecutive matches next to a FLOWER to collect it!", "¡Haz 2 partidos consecutivos junto a una FLOR para recogerla!",
            "Faça 2 jogos consecutivos ao lado de uma FLOR para coletá-lo!",
            "اصنع تطابقين متتاليين بجوار الزهرة لجمعها!",
            "Faites 2 matchs consécutifs à côté d'une FLEUR pour le collectionner!", "それを集めるために花の隣に2つの連続した試合をしてください！",
            "Machen Sie zwei aufeinanderfolgende Spiele neben einer BLUME, um sie zu sammeln!",
            "그것을 수집하기 위해 꽃의 옆에 2 개의 연속적인 일치를 만드십시오!", "इसे इकट्ठा करने के लिए एक फ़्लेवर के बगल में लगातार 2 मैच करें!",
            "在花朵旁邊做2次消除來收集它！", "Сделайте 2 последовательных матча рядом с ЦВЕТОМ, чтобы собрать его!",
            "Bir ÇİÇEK'in yanına arka arkaya 2 kibrit yapın, toplamak için!", "Thực hiện 2 trận đấu liên tiếp bên cạnh HOA để thu thập nó!",
            "اس کے جمع کرنے کیلئے FLOWER کے بعد 2 مسلسل میچز بنائیں!", "Зробіть 2 послідовні матчі поруч з КВІТОМ, щоб зібрати його!",
            "برای جمع آوری آن 2 بازی متوالی در کنار یک گل!", "สร้างการแข่งขัน 2 นัดติดต่อกันติดกับ FLOWER เพื่อรวบรวม!",
            "Направите 2 узастопна меча поред ФЛОВЕР да бисте је сакупили!", "Κάνε 2 διαδοχικούς αγώνες δίπλα σε FLOWER για να το μαζέψεις!",
            "Faceți 2 meciuri consecutive de lângă FLOWER pentru a le colecta!", "Készíts 2 egymást követő meccset egy FLOWER mellett, hogy összegyűjtse!",
            "Udělejte 2 po sobě jdoucí zápasy vedle KVĚTINY, abyste si je mohli vyzvednout!",
            "Padarykite 2 nuoseklias rungtynes \u200B\u200Bšalia FLOWER, kad jį surinkti!",
            "Зрабіце 2 паслядоўныя матчы побач з Кветкай, каб сабраць яго!", "Zrób 2 kolejne mecze obok KWIATU, aby je zebrać!",
            "Направете 2 последователни мача до цветето, за да го съберете!",
            "Fai 2 partite consecutive accanto a un FIORE per collezionarlo!"
        },
        {
            "278", "Make a color match for each SODA BOTTLE to break it!", "¡Haz una combinación de colores para cada BOTELLA DE SODA para romperla!",
            "Faça uma correspondência de cores para cada SODA BOTTLE para quebrá-lo!", "اصنع تطابقًا لونيًا لكل زجاجة صودا لكسرها!",
            "Faites une correspondance de couleur pour chaque bouteille de SODA pour la casser!", "それを破るためにそれぞれのSODAボトルのためにカラーマッチを作ります！",
            "Stellen Sie eine Farbe für jede SODA-FLASCHE her, um sie zu brechen!", "각 SODA BOTTLE에 맞는 색상을 만들어보세요.",
            "इसे तोड़ने के लिए प्रत्येक सोडा बॉट के लिए एक रंग मैच बनाओ!", "為每個汽水瓶進行顏色匹配以打破它！", "Сделайте цветовой баланс для каждой бутылки SODA, чтобы разбить его!",
            "Her SODA BOTTLE'ı kırmak için renk uyumu yarat!", "Tạo một màu phù hợp cho mỗi SODA BOTTLE để phá vỡ nó!",
            "ہر ایک سوڈا بٹلے کے لئے ایک رنگ کا میچ بنائیں توڑ دو!", "Зробіть відповідність кольору кожній пляшці SODA, щоб розбити її!",
            "یک بازی رنگی برای هر SODA BOTTLE برای شکستن آن ایجاد کنید!", "ทำให้การจับคู่สีสำหรับแต่ละขวดโซดาที่จะทำลายมัน!", "Направите боју за сваку боју СОДА да је сломите!",
            "Κάντε μια αντιστοίχιση χρωμάτων για κάθε φιάλη SODA για να την σπάσετε!", "Faceți o potrivire a culorilor pentru fiecare BOTTLĂ SODA pentru ao întrerupe!",
            "Készítsen színt egy-egy SODA BOTTLE-hoz, hogy megtörje!", "Udělejte si barevnou shodu pro každou SODA BOTTLE, abyste ji rozbili!",
            "Padarykite spalvų atitikimą kiekvienam SODA PUTELIUI, kad jį sugadintumėte!", "Зрабі колер для кожнай бутэлькі SODA, каб зламаць яе!",
            "Dopasuj kolor dla każdej BUTELKI SODA, aby ją złamać!", "Направете цветен мач за всяка SODA БУТИЛКА, за да го счупите!",
            "Fai una corrispondenza di colore per ogni BOTTIGLIA SODA per romperla!"
        },
        {
            "279", "Make 3 matches next to CAKE to collect it!", "¡Haz 3 partidos al lado de la TORTA para recogerlo!",
            "Faça 3 jogos ao lado do bolo para coletá-lo!", "اصنع 3 تطابقات بجوار الكعكة لجمعها!",
            "Faites 3 matchs à côté de CAKE pour le récupérer!", "それを収集するためにケーキの隣に3試合を行います！",
            "Machen Sie 3 Streichhölzer neben CAKE, um ihn zu sammeln!", "CAKE 옆에 3 개의 일치 항목을 만들어 그것을 수집하십시오!",
            "इसे इकट्ठा करने के लिए केक के बगल में 3 मैच करें!", "在蛋糕旁邊做3次立方體消除來收集它！", "Сделайте 3 матча рядом с пирогом, чтобы собрать его!",
            "Toplamak için CAKE yanında 3 maç yapın!", "Thực hiện 3 trận đấu bên cạnh BÁNH để thu thập nó!", "اسے جمع کرنے کے لۓ 3 میچز بنائیں.",
            "Зробіть 3 матчі поруч з CAKE, щоб зібрати його!", "برای جمع آوری 3 مسابقه در کنار CAKE قرار دهید", "ทำ 3 แมตช์ถัดจาก CAKE เพื่อรวบรวมมัน!",
            "Направите 3 утакмице поред ЦАКЕ да је покупите!", "Κάντε 3 αγώνες δίπλα στο CAKE για να το συλλέξετε!",
            "Faceți 3 meciuri de lângă CAKE pentru al colecta!", "Készítsen 3 mérkőzést a CAKE mellé, hogy összegyűjtse!",
            "Udělejte 3 zápasy vedle CAKE, abyste je mohli vyzvednout!", "Padarykite 3 rungtynes \u200B\u200Bšalia „CAKE“, kad surinktumėte!",
            "Зрабіце 3 матчы побач з тортам, каб сабраць яго!", "Zrób 3 mecze obok CAKE, aby je zebrać!", "Направете 3 мача до CAKE, за да го съберете!",
            "Crea 3 partite accanto a CAKE per collezionarlo!"
        },
        {
            "280", "Hit Bear 3 time with Rocket or Bomb to clear it!", "¡Golpea a Bear 3 veces con Rocket o Bomb para eliminarlo!",
            "Hit Bear 3 vezes com Rocket ou Bomb para limpá-lo!", "اضرب الدب 3 مرات بالصاروخ أو القنبلة لإزالته!",
            "Hit Bear 3 fois avec Rocket ou Bomb pour le dégager!", "それをクリアするためにロケットまたは爆弾でベアを3回撃ってください！",
            "Schlage Bär dreimal mit Rakete oder Bombe, um es zu räumen!", "그것을 치우기 위해 로켓이나 폭탄으로 3 번 곰을 맞으세요!",
            "इसे साफ़ करने के लिए रॉकेट या बम के साथ 3 बार हिट करें!", "用火箭或炸彈擊中熊3次以清除它！", "Хит Медведь 3 раза с ракетой или бомбой, чтобы очистить его!",
            "Bunu temizlemek için Roket veya Bomb ile Bear 3 kez vurmak!", "Lượt Bear 3 lần với Rocket hoặc Bomb để xóa nó!",
            "راکٹ یا بم کے ساتھ 3 بار اسے صاف کرنے کے لئے مارو!", "Хіт ведмедя 3 часу з ракети або бомби, щоб очистити його!", "آمار خرس 3 زمان با موشک یا بمب برای پاک کردن آن!",
            "Hit Bear 3 ครั้งด้วย Rocket หรือ Bomb เพื่อล้างมัน!", "Хит медвједа 3 пута с ракетом или бомбом да је очистите!",
            "Χτυπήστε Bear 3 φορά με Rocket ή Bomb για να το καθαρίσετε!", "Hit Bear 3 timp cu Rocket sau Bomb pentru ao șterge!",
            "Hit Bear 3-at Rocket vagy Bomb segítségével törölje!", "Hit Bear 3 time s Rocket nebo Bomb vyčistit!",
            "Paspauskite Bear 3 kartus su Rocket arba Bomb, kad jį išvalytumėte!", "Хіт Мядзведзь 3 раз з дапамогай ракеты або бомбы, каб ачысціць яго!",
            "Uderz Niedźwiedź 3 razy rakietą lub bombą, aby ją oczyścić!", "Хит Bear 3 време с Rocket или бомба, за да я изчистите!",
            "Colpisci Orso 3 volte con Razzo o Bomba per eliminarlo!"
        },
        {
            "281", "Tap cubes to paint an Easter Egg then make a color match!", "¡Toca los cubos para pintar un huevo de Pascua y haz una combinación de colores!",
            "Toque em cubos para pintar um ovo de Páscoa e faça uma combinação de cores!", "اضغط على المكعبات لتلوين بيضة عيد الفصح ثم اصنع تطابقًا لونيًا!",
            "Appuyez sur les cubes pour peindre un œuf de Pâques, puis faites correspondre les couleurs!",
            "イースターエッグをペイントするためにキューブをタップしてから色合わせをします！",
            "Tippen Sie auf Würfel, um ein Osterei zu malen, und passen Sie dann eine Farbe an!",
            "큐브를 탭하여 부활절 달걀을 페인트하고 컬러 매치를하십시오!", "एक ईस्टर अंडे पेंट करने के लिए क्यूब्स टैप करें फिर एक रंग मैच करें!",
            "點擊立方體繪製復活節彩蛋然後進行顏色匹配！", "Нажмите кубики, чтобы нарисовать пасхальное яйцо, а затем сделать цветовое соответствие!",
            "Paskalya Yumurtası'nı boyamak için küplere hafifçe vurup ardından renk eşleştirmesi yapın!", "Chạm vào các hình khối để vẽ một quả trứng Phục sinh sau đó tạo ra một màu sắc phù hợp!",
            "ایک ایسٹر انڈے کو پینٹ کرنے کے لئے کیوبیں ٹیپ کریں پھر رنگ کا رنگ بنائیں!", "Натисніть кубики, щоб намалювати пасхальне яйце, а потім зробіть колірний матч!",
            "شیر آبجکت ها را برای رنگ تخم مرغ عید پاک و سپس رنگ بازی!", "แตะก้อนเพื่อทาสีไข่อีสเตอร์จากนั้นทำการจับคู่สี!",
            "Додирните коцке како бисте насликали ускршње јаје, а затим направите боју!", "Πατήστε κύβους για να ζωγραφίσετε ένα αυγό του Πάσχα και στη συνέχεια να φτιάξετε ένα χρώμα!",
            "Apăsați cuburi pentru a picta o ouă de Paște apoi faceți un meci de culoare!", "Érintse meg a kockákat egy húsvéti tojás festéséhez, majd készítsen színt!",
            "Klepněte na kostky malovat velikonoční vajíčko, pak barevný zápas!", "Palieskite kubelius, kad nudažytumėte Velykų kiaušinius, tada atlikite spalvų atitikimą!",
            "Націсніце кубікі, каб намаляваць велікоднае яйка, а затым зрабіць колер матч!", "Dotknij kostki, aby pomalować jajko wielkanocne, a następnie dopasuj kolor!",
            "Чукнете кубчета, за да нарисувате великденско яйце, след което направете цветен мач!", "Tocca i cubi per dipingere un uovo di Pasqua, quindi crea un abbinamento di colori!"
        },
        {
            "282", "Tap to select the Magic wand Booster!", "Toque para seleccionar la varita mágica Booster!", "Toque para selecionar o Booster da varinha mágica!",
            "اضغط لاختيار معزز العصا السحرية!",
            "Appuyez sur pour sélectionner le booster de baguette magique!", "魔法の杖ブースターを選択するためにタップ！", "Tippen Sie hier, um den Zauberstab-Booster auszuwählen!",
            "마술 지팡이 부스터를 선택하려면 탭하십시오!", "मैजिक वैंड बूस्टर का चयन करने के लिए टैप करें!", "點擊以選擇魔棒助推器！", "Нажмите, чтобы выбрать Волшебную палочку Booster!",
            "Sihirli değnek Booster'ı seçmek için dokunun!", "Nhấn để chọn Magic Wand Booster!", "جادو چھڑی بوسٹر کو منتخب کرنے کے لئے ٹیپ!",
            "Натисніть, щоб вибрати Чарівну паличку Booster!", "ضربه بزنید تا تقویت کننده سحر و جادو را انتخاب کنید", "แตะเพื่อเลือกบูสเตอร์คันวิเศษ!",
            "Додирните да бисте изабрали чаробни штапић Боостер!", "Πατήστε για να επιλέξετε το Magic Boost Booster!", "Atingeți pentru a selecta Booster Magic wand!",
            "Érintse meg a Magic Wand Booster kiválasztásához!", "Klepnutím vyberte kouzelnou hůlku Booster!", "Bakstelėkite, jei norite pasirinkti „Magic wand Booster“!",
            "Націсніце, каб выбраць Booster Magic Wand!", "Wybierz, aby wybrać Magiczną różdżkę Booster!", "Докоснете, за да изберете магическата пръчка Booster!",
            "Tocca per selezionare la bacchetta magica Booster!"
        }, {
            "283", "Tap the cube to remove it!", "Toque el cubo para eliminarlo!", "Toque no cubo para removê-lo!", "اضغط على المكعب لإزالته!", "Appuyez sur le cube pour le supprimer!",
            "それを削除するにはキューブをタップしてください！", "Tippe auf den Würfel, um ihn zu entfernen!", "큐브를 탭하여 제거하십시오!", "इसे हटाने के लिए क्यूब को टैप करें!", "點擊立方體將其刪除！",
            "Нажмите на куб, чтобы удалить его!", "Kaldırmak için küpü hafifçe vurun!", "Nhấn vào khối để loại bỏ nó!", "اس کو ختم کرنے کے لئے مکعب تھپتھو!", "Натисніть куб, щоб видалити його!",
            "برای حذف آن روی مکعب ضربه بزنید", "แตะที่ลูกบาศก์เพื่อลบ!", "Додирните коцку да бисте је уклонили!", "Πατήστε τον κύβο για να το αφαιρέσετε!", "Atingeți cubul pentru al elimina!",
            "Érintse meg a kockát, hogy eltávolítsa azt!", "Klepnutím na kostku jej odstraníte!", "Palieskite kubą, kad jį pašalintumėte!", "Націсніце на куб, каб выдаліць яго!", "Dotknij kostki, aby ją usunąć!",
            "Докоснете куба, за да го премахнете!", "Tocca il cubo per rimuoverlo!"
        }, {
            "284", "Row Rocket removes everything int a row!", "Row Rocket elimina todo lo que sea una fila!", "Row Rocket remove tudo em uma linha!", "صاروخ الصف يزيل كل شيء في الصف!",
            "Row Rocket supprime tout d'un coup!", "Row Rocketはすべてを1行に削除します。", "Row Rocket entfernt alles in einer Reihe!", "Row Rocket은 모든 정보를 연속으로 제거합니다!",
            "रो रॉकेट सब कुछ एक पंक्ति int निकालता है!", "行火箭一行中刪除所有內容！", "Row Rocket удаляет все подряд", "Row Rocket her şeyi bir satırdan çıkarır!",
            "Row Rocket loại bỏ mọi thứ int một hàng!", "صف راکٹ ہر چیز کو ایک قطار میں ہٹا دیتا ہے!", "Рядок Rocket видаляє все int ряд!",
            "موش ردیف همه چیز را در یک ردیف حذف می کند!", "Row Rocket กำจัดทุกสิ่งในแถว!", "Ров Роцкет уклања све у једном реду!", "Το Row Rocket αφαιρεί τα πάντα σε μια σειρά!",
            "Row Rocket elimină totul la rând!", "A Row Rocket mindent egy sorban eltávolít!", "Řádek Raketa odstraní všechno v řadě!", "Eilutinė raketa pašalina viską iš eilės!",
            "Row Rocket выдаляе ўсё ў радку!", "Row Rocket usuwa wszystko z rzędu!", "Row Rocket премахва всичко в един ред!", "Row Rocket rimuove tutto in fila!"
        }, {
            "285", "Tap any item to remove everything in that row!", "Toque cualquier elemento para eliminar todo en esa fila!", "Toque em qualquer item para remover tudo nessa linha!",
            "اضغط على أي عنصر لإزالة كل شيء في ذلك الصف!", "Appuyez sur n’importe quel élément pour tout supprimer de cette rangée!", "任意のアイテムをタップしてその行のすべてを削除します。",
            "Tippen Sie auf ein beliebiges Element, um alles in dieser Reihe zu entfernen!", "해당 행의 모든 \u200B\u200B항목을 삭제하려면 항목을 탭하십시오!",
            "उस पंक्ति में सब कुछ निकालने के लिए किसी भी आइटम को टैप करें!", "點按任意項目即可刪除該行中的所有內容！", "Нажмите любой элемент, чтобы удалить все в этом ряду!",
            "Bu satırdaki her şeyi kaldırmak için herhangi bir öğeye dokunun!", "Nhấn vào bất kỳ mục nào để xóa mọi thứ trong hàng đó!",
            "اس قطار میں ہر چیز کو ہٹانے کیلئے کسی بھی چیز کو تھپتھپائیں!", "Натисніть будь-який елемент, щоб видалити все в цьому рядку!", "هر مورد را برای حذف همه چیز در آن ردیف ضربه بزنید",
            "แตะรายการใด ๆ เพื่อลบทุกอย่างในแถวนั้น!", "Додирните било коју ставку да бисте уклонили све у том реду!", "Πατήστε οποιοδήποτε στοιχείο για να καταργήσετε τα πάντα σε αυτή τη σειρά!",
            "Atingeți orice element pentru a elimina totul din acel rând!", "Érintsen meg egy elemet, hogy mindent el lehessen távolítani ebben a sorban!",
            "Klepnutím na libovolnou položku odstraníte vše v této řadě!", "Bakstelėkite bet kurį elementą, kad pašalintumėte viską šioje eilutėje!",
            "Націсніце на любы элемент, каб выдаліць усё ў гэтым радку!", "Stuknij dowolny element, aby usunąć wszystko w tym rzędzie!",
            "Докоснете всеки елемент, за да премахнете всичко в този ред!", "Tocca qualsiasi oggetto per rimuovere tutto in quella riga!"
        }, {
            "286", "Column Rocket removes everything int a column!", "Columna Rocket quita todo int una columna!", "O Column Rocket remove tudo em uma coluna!", "صاروخ العمود يزيل كل شيء في العمود!",
            "Column Rocket supprime tout ce qui se trouve dans une colonne!", "Column Rocketはすべてをコラムに削除します。", "Column Rocket entfernt alles in einer Kolonne!",
            "Column Rocket은 모든 것을 정수형으로 제거합니다!", "कॉलम रॉकेट सब कुछ एक कॉलम को हटा देता है!", "列Rocket刪除列中的所有內容！", "Column Rocket удаляет все внутри столбца!",
            "Sütun Roket, her şeyi bir sütuna siler!", "Cột Rocket loại bỏ mọi thứ int một cột!", "کالم راکٹ ہر کالم کو ہر چیز کو ہٹا دیتا ہے!", "Колонка Rocket видаляє все int колонку!",
            "موشك ستون همه چیز را در ستون حذف می كند!", "Rocket Rocket กำจัดทุกอย่างในคอลัมน์!", "Колона Роцкет уклања све у колони!", "Η στήλη Rocket αφαιρεί τα πάντα σε μια στήλη!",
            "Coloana Rocket elimină totul într-o coloană!", "A Rocket oszlop mindent eloszlat egy oszlopban!", "Sloupec Rocket odstraňuje vše uvnitř sloupce!", "Stulpelis Rocket pašalina viską į stulpelį!",
            "Column Rocket выдаляе ўсё ў калонцы!", "Column Rocket usuwa wszystko z kolumny!", "Колоната Rocket премахва всичко int колона!", "Column Rocket rimuove tutto in una colonna!"
        }, {
            "287", "Tap to shuffles all the cubes!", "Toque para barajar todos los cubos!", "Toque para embaralhar todos os cubos!", "اضغط لخلط جميع المكعبات!",
            "Appuyez sur pour mélanger tous les cubes!", "すべてのキューブをシャッフルするためにタップ！", "Tippe, um alle Würfel zu mischen!", "모든 큐브를 임의로 재생하려면 탭하세요!",
            "सभी क्यूब्स को फेरबदल करने के लिए टैप करें!", "點按即可隨機播放所有立方體！", "Нажмите, чтобы перемешать все кубики!", "Tüm küpleri karıştırmak için dokunun!",
            "Nhấn để xáo trộn tất cả các hình khối!", "تمام کیوبیں شفل کرنے کے لئے ٹیپ!", "Натисніть, щоб перетасувати всі кубики!", "ضربه بزنید تا تمام مکعب ها را تغییر دهد!",
            "แตะเพื่อสับก้อนทั้งหมด!", "Додирните за пребацивање свих коцки!", "Πατήστε για να ανακατέψετε όλους τους κύβους!", "Atingeți pentru a amesteca toate cuburile!",
            "Érintse meg az összes kockát!", "Klepněte na tlačítko zamíchat všechny kostky!", "Bakstelėkite, jei norite maišyti visus kubelius!", "Націсніце, каб перамяшчаць усе кубікі!",
            "Dotknij, aby przetasować wszystkie kostki!", "Докоснете, за да разбъркате всички кубчета!", "Tocca per mischiare tutti i cubi!"
        },
        {
            "288", "Goal", "Gol", "Objetivo", "الهدف", "Objectif", "ゴール", "Tor", "골", "लक्ष्य", "目標", "Цель", "Hedef", "Mục tiêu", "مقصد",
            "Мета", "هدف", "เป้าหมาย", "Гоал", "Στόχος", "Poartă", "Cél",
            "Fotbalová branka", "Tikslas", "Мэта", "Cel", "Цел", "Obbiettivo"
        },
        {
            "289", "If you quit, you will lose the bee booster", "Si renuncias, perderás el refuerzo de las abejas.", "Se você desistir, você perderá o reforço de abelha",
            "إذا قمت بالإقلاع عن التدخين ، فسوف تفقد الداعم للنحل", "Si vous cessez de fumer, vous perdrez le rappel d'abeille", "あなたがやめた場合、あなたは蜂のブースターを失うことになります",
            "Wenn Sie aufhören, verlieren Sie den Bienenverstärker", "당신이 그만 둘 경우, 당신은 벌 승압기를 잃을 것입니다.", "यदि आप छोड़ देते हैं, तो आप मधुमक्खी बूस्टर खो देंगे",
            "如果你戒掉，你將失去蜜蜂助推器", "Если вы выйдете, вы потеряете бустер", "Eğer istifa edersen, arı güçlendiricisini kaybedeceksin",
            "Nếu bạn bỏ thuốc lá, bạn sẽ mất đi sự tăng cường của ong", "اگر آپ چھوڑ دیں تو، آپ مکھی بوسٹر کھو دیں گے", "Якщо ви виходите, ви втратите бджолиний бустер", "اگر شما ترک کنید، شما تقویت کننده زنبور عسل را از دست خواهید داد", "หากคุณออกคุณจะสูญเสียผู้สนับสนุนผึ้ง", "Ако одустанете, изгубићете пчелињи боостер",
            "Αν κλείσετε, θα χάσετε το ενισχυτή μέλισσας", "Dacă renunți, vei pierde rapelul de albine", "Ha kilépsz, elveszíted a méhészítőt", "Pokud skončíte, ztratíte včelařský posilovač",
            "Jei baigsite, prarasite bičių stiprintuvą", "Калі вы выйдзеце, вы страціце пчолы", "Jeśli zrezygnujesz, stracisz wzmacniacz pszczół", "Ако се откажете, ще загубите пчелния бустер",
            "Se esci, perderai il richiamo dell'ape"
        },
        {
            "290", "Welcome to Idle farm. Now you can open your first farmland.", "Bienvenido a la granja inactiva. Ahora puedes abrir tu primera tierra de cultivo.",
            "Bem-vindo à fazenda ocioso. Agora você pode abrir sua primeira terra.", "مرحبا بكم في مزرعة الخمول. الآن يمكنك فتح أول الأراضي الزراعية الخاصة بك.",
            "Bienvenue à la ferme d'accueil. Vous pouvez maintenant ouvrir votre première terre agricole.", "アイドルファームへようこそ。 今、あなたはあなたの最初の農地を開くことができます。",
            "Willkommen in der Idle Farm. Jetzt können Sie Ihr erstes Ackerland öffnen.", "유휴 농장에 오신 것을 환영합니다. 이제 첫 농지를 열 수 있습니다.",
            "आइडल फार्म में आपका स्वागत है। अब आप अपना पहला खेत खोल सकते हैं।", "歡迎來到閒置農場。 現在你可以打開你的第一個農田。",
            "Добро пожаловать на холостую ферму. Теперь вы можете открыть свой первый сельхозугодий.", "Boşta çiftliğe hoş geldiniz. Şimdi ilk tarım alanınızı açabilirsiniz.",
            "Chào mừng đến với trang trại nhàn rỗi. Bây giờ bạn có thể mở đất nông nghiệp đầu tiên của bạn.", "ناقص فارم میں خوش آمدید. اب آپ اپنا پہلا کھیت کھلی کھول سکتے ہیں.",
            "Ласкаво просимо на ферму Idle. Тепер ви можете відкрити свій перший сільськогосподарський регіон.", "خوش آمدید به مزرعه بیکار حالا شما می توانید اولین مزرعه خود را باز کنید.",
            "ยินดีต้อนรับสู่ฟาร์ม Idle ตอนนี้คุณสามารถเปิดพื้นที่การเกษตรแห่งแรกของคุณได้แล้ว", "Добродошли на фарму Идле. Сада можете отворити своју прву пољопривредну земљу.",
            "Καλώς ήρθατε στο αγρόκτημα αναμονής. Τώρα μπορείτε να ανοίξετε την πρώτη γεωργική γη σας.", "Bine ați venit la ferma de mers. Acum puteți deschide prima dvs. fermă.",
            "Üdvözöljük a tétlen gazdaságban. Most megnyithatja az első mezőgazdasági területet.", "Vítejte v Idle farmě. Nyní můžete otevřít svou první zemědělskou půdu.",
            "Sveiki atvykę į laukimo ūkį. Dabar galite atidaryti savo pirmąją žemę.", "Сардэчна запрашаем у ферму Idle. Цяпер вы можаце адкрыць сваю першую сельскагаспадарчую зямлю.",
            "Witamy w gospodarstwie bezczynnym. Teraz możesz otworzyć swoje pierwsze pole uprawne.", "Добре дошли в фермата Idle. Сега можете да отворите първата си земеделска земя.",
            "Benvenuto in Idle farm. Ora puoi aprire il tuo primo terreno agricolo."
        },
        {
            "291", "Good work! your farm is growing. Now take a rest, and play a game!", "¡Buen trabajo! La granja ociosa está creciendo. ¡Ahora descansa, y juega un juego!",
            "Bom trabalho! Fazenda ociosa está crescendo. Agora descanse e jogue um jogo!", "عمل جيد! مزرعة الخمول تنمو. الآن تأخذ قسطا من الراحة ، ولعب لعبة!",
            "Bon travail! La ferme en panne grandit. Maintenant, prenez une pause et jouez à un jeu!", "よくできました！ 牧場は成長しています。 今休んで、そしてゲームをしてください！",
            "Gute Arbeit! Idle Farm wächst. Jetzt machen Sie eine Pause und spielen Sie ein Spiel!", "잘 했어! 유휴 농장이 커지고 있습니다. 이제 휴식을 취하고 게임을 즐겨보세요!",
            "अच्छा कार्य! आइडल फार्म बढ़ रहा है। अब आराम करो, और एक खेल खेलते हैं!", "幹得好！ 閒置的農場正在增長。 現在休息一下，玩遊戲吧！",
            "Хорошая работа! Холостая ферма растет. А теперь отдохни и играй в игру!", "İyi iş! Boşta çiftlik büyüyor. Şimdi biraz dinlen ve bir oyun oyna!",
            "Làm tốt lắm! Trang trại nhàn rỗi đang phát triển. Bây giờ hãy nghỉ ngơi, và chơi một trò chơi!", "اچھا کام! ناقص فارم بڑھ رہا ہے. اب آرام کرو اور کھیل کھیلو!",
            "Гарна робота! Бездіяльна ферма зростає. Тепер відпочиньте і грайте в гру!", "کار خوب! مزرعه بیکار در حال رشد است در حال حاضر استراحت کنید و بازی کنید",
            "การทำงานที่ดี! ฟาร์มที่ว่างกำลังเติบโต ตอนนี้ให้พักผ่อนและเล่นเกม!", "Добро урађено! ваша фарма расте. Сада се одмори и играј игру!",
            "Καλή δουλειά! το αγρόκτημα σας μεγαλώνει. Τώρα ξεκουραστείτε και παίξτε ένα παιχνίδι!", "Buna treaba! ferma ta crește. Acum, faceți o odihnă și jucați un joc!",
            "Jó munka! a gazdaságod növekszik. Most pihenjen, és játsszon játékot!", "Dobrá práce! vaše farma roste. Teď si odpočiňte a zahrajte si hru!",
            "Geras darbas! jūsų ūkis auga. Dabar pailsėkite ir žaiskite žaidimą!", "Добрая праца! Ваша ферма расце. Цяпер адпачыць і гуляць у гульню!",
            "Dobra robota! Twoje gospodarstwo rośnie. Teraz odpocznij i zagraj w grę!", "Добра работа! вашата ферма расте. Сега си починете и играйте игра!",
            "Buon lavoro! la tua fattoria sta crescendo. Ora riposati e gioca!"
        },
        {
            "292", "Great work! you have got a sickle, Use it to harvest!", "¡Buen trabajo! tienes una hoz, úsala para cosechar!", "Ótimo trabalho! você tem uma foice, use-a para colher!",
            "عمل عظيم! لديك منجل ، استخدمه للحصاد!", "Bon travail! vous avez une faucille, utilisez-la pour la récolte!", "すごい仕事！ あなたは鎌を持っています、収穫するためにそれを使ってください！",
            "Gute Arbeit! Du hast eine Sichel, benutze sie zur Ernte!", "훌륭한 일! 당신은 낫을 가지고 있습니다, 그것을 사용하여 추수하십시오!", "अच्छा कार्य! आप एक दाना मिल गया है, यह फसल के लिए उपयोग करें!",
            "做得好！ 你有一把鐮刀，用它來收穫！", "Отличная работа! у вас есть серп, используйте его для сбора урожая!",
            "Harika iş! Bir orak var, Hasat için kullanın!", "Công việc tuyệt vời bạn đã có một liềm, sử dụng nó để thu hoạch!",
            "عظیم کام! آپ کو تھوڑا سا مل گیا ہے، فصل کا استعمال کریں!", "Чудова робота! Ви отримали серп, Використовуйте його для збору врожаю!",
            "کار بزرگ! شما یک گله دارید، از آن برای برداشت استفاده کنید!", "การทำงานที่ดี! คุณมีเคียวแล้วใช้มันเพื่อเก็บเกี่ยว!", "Велико дело! имате срп, Користите га за жетву!",
            "Καταπληκτική δουλειά! έχετε ένα δρεπάνι, Χρησιμοποιήστε το για συγκομιδή!", "Buna treaba! ai o seceră, folosește-o pentru recoltare!",
            "Nagyszerű munka! van egy sarló, Használd a betakarításhoz!", "Skvělá práce! máte srp, použijte ho ke sklizni!", "Puikus darbas! turite pjautuvą, naudokite jį derliaus nuėmimui!",
            "Выдатная праца! У вас ёсць серп, Выкарыстоўвайце яго для збору ўраджаю!", "Świetna robota! masz sierp, użyj go do zbioru!",
            "Чудесна работа! имаш сърп, използвай го за жътва!", "Ottimo lavoro! hai una falce, usala per raccogliere!"
        },
        {
            "293", "Wow! there are shovels, use them to upgrade your farmland!", "¡Guauu! hay palas, úsalas para mejorar tus tierras de cultivo!",
            "Uau! há pás, use-as para atualizar sua terra!", "رائع! هناك معاول ، واستخدامها لترقية الأراضي الزراعية الخاصة بك!",
            "Hou la la! il y a des pelles, utilisez-les pour améliorer vos terres agricoles!", "うわー！ シャベルがあります、あなたの農地をアップグレードするためにそれらを使ってください！",
            "Beeindruckend! Es gibt Schaufeln, mit denen Sie Ihr Ackerland aufwerten können!", "와우! 삽이 있고 농지를 개량하기 위해 삽을 사용하십시오!",
            "वाह! फावड़े हैं, उन्हें अपने खेत को अपग्रेड करने के लिए उपयोग करें!", "哇！ 有鏟子，用它們升級你的農田！", "Вот Это Да! Есть лопаты, используйте их, чтобы обновить вашу сельхозугодий!",
            "Vaov! Kürekler var, onları tarım arazinizi yükseltmek için kullanın!", "Ồ Có xẻng, sử dụng chúng để nâng cấp đất nông nghiệp của bạn!",
            "زبردست! بیلول ہیں، انہیں اپنے فارمولہ کو اپ گریڈ کرنے کا استعمال کریں!", "Оце Так! є лопатки, використовуйте їх для оновлення сільськогосподарських угідь!",
            "وای! بیل وجود دارد، آنها را برای ارتقاء زمین کشاورزی خود استفاده کنید!", "ว้าว! มีพลั่วใช้พวกมันเพื่ออัพเกรดพื้นที่การเกษตรของคุณ!", "Вов! постоје лопате, користите их да надоградите вашу пољопривредну земљу!",
            "Ουάου! υπάρχουν φτυάρια, χρησιμοποιήστε τα για να αναβαθμίσετε τη γεωργική γη σας!", "Wow! există lopeți, folosiți-le pentru a vă îmbunătăți terenul!",
            "Azta! van lapát, használja őket, hogy frissítse a mezőgazdasági területet!", "Wow! tam jsou lopaty, použijte je na upgrade vaší zemědělské půdy!",
            "Oho! yra kastuvai, naudokite juos atnaujinti savo žemės ūkio paskirties žemę!", "Вау! Ёсць рыдлёўкі, выкарыстоўвайце іх для абнаўлення сельгасугоддзяў!",
            "Łał! są łopaty, używaj ich do ulepszania swoich pól uprawnych!", "Еха! има лопати, използвайте ги, за да надстроите вашата земеделска земя!",
            "Wow! ci sono pale, usali per potenziare i tuoi terreni agricoli!"
        },
        {
            "294", "Pick", "Recoger", "Escolher", "قطف او يقطف", "Choisir", "ピック", "Pick", "선택", "चुनना", "挑", "Выбирать", "almak", "Chọn", "اٹھاو", "Виберіть",
            "انتخاب", "เลือก", "Пицк", "Διαλέγω", "Alege", "Szed", "Výběr", "Pasirinkite", "Абярыце", "Wybierać", "избирам", "scegliere"
        },
        {
            "295", "Sickle", "Hoz", "Foice", "منجل", "Faucille", "鎌", "Sichel", "낫", "दरांती", "鐮刀", "серп", "Orak", "Liềm", "سلیمان", "Серп", "سیکل", "เคียว", "Сицкле",
            "Δρεπάνι", "seceră", "Sarló", "Srp", "Pjautuvas", "Серп", "Sierp", "сърп", "Falce"
        },
        {
            "296", "Next free", "Siguiente gratis", "Próximo livre", "التالي مجانا", "Suivant libre", "次は無料", "Nächste frei", "다음 무료", "अगला मुफ्त", "下一個免費",
            "Следующая бесплатная", "Sonraki ücretsiz", "Miễn phí tiếp theo", "اگلا مفت", "Далі безкоштовно", "بعد آزاد ", "ฟรีต่อไป", "Нект фрее", "Επόμενη δωρεάν",
            "Următorul este gratuit", "Következő ingyenes", "Další zdarma", "Kitas nemokamai", "Наступны бясплатна", "Dalej za darmo", "След това безплатно", "Prossimo libero"
        },
        {
            "297", "Give up", "Rendirse", "Desistir", "استسلم", "Abandonner", "あきらめる", "Gib auf", "포기하다", "छोड़ दो", "放棄", "Сдаваться",
            "Pes etmek", "Bỏ cuộc", "چھوڑ دینا", "Здаватися", "دست برداشتن از ", "ยอมแพ้", "Одустати", "Παραιτούμαι", "Renunță", "Add fel",
            "Vzdát se", "Pasiduoti", "Здавацца", "Poddać się", "Предавам се", "Abbandonare"
        },
        {
            "298", "If you give up, you will lose a life!", "¡Si te rindes, perderás una vida!", "Se você desistir, perderá uma vida!", "إذا استسلمت ، فسوف تفقد الحياة!",
            "Si vous abandonnez, vous perdrez une vie!", "あなたがあきらめれば、あなたは命を失うでしょう！", "Wenn Sie aufgeben, werden Sie ein Leben verlieren!",
            "포기하면 인생을 잃을거야!", "यदि आप हार मान लेते हैं, तो आप एक जीवन खो देंगे!", "如果你放棄，你將失去生命！", "Если ты сдашься, ты потеряешь жизнь!",
            "Eğer vazgeçersen, hayatını kaybedeceksin!", "Nếu bạn từ bỏ, bạn sẽ mất một cuộc sống!", "اگر آپ کو چھوڑ دو، تو آپ زندگی کھو دیں گے!", "Якщо ви здаєтеся, ви втратите життя!",
            "اگر از دست بدهی، زندگی را از دست خواهی داد ", "ถ้าคุณยอมแพ้คุณจะเสียชีวิต!", "Ако одустанете, изгубит ћете живот!", "Αν παραιτηθείς, θα χάσεις μια ζωή!",
            "Dacă renunți, vei pierde o viață!", "Ha feladod, elveszítesz egy életet!", "Pokud se vzdáte, ztratíte život!", "Jei atsisakysite, prarasite gyvenimą!",
            "Калі вы здасецеся, вы страціце жыццё!", "Jeśli się poddasz, stracisz życie!", "Ако се откажете, ще загубите живот!", "Se ti arrendi, perderai una vita!"
        },
        {
            "299", "Skip", "Omitir", "Pular", "تخطى", "Sauter", "スキップ", "Überspringen", "버킷", "छोड़ें", "跳躍", "Пропускать",
            "atlamak", "Bỏ qua", "چھوڑ دو", "Пропустити", "پرش ", "กระโดด", "Скип", "Παραλείπω", "Ocolire", "Skip", "Přeskočit", "Praleisti",
            "Прапусціць", "Pominąć", "пропускане", "Salta"
        },
        {
            "300", "Watch a video to play on", "Mira un video para jugar", "Assista a um vídeo para jogar", "شاهد فيديو لتشغيله",
            "Regarder une vidéo sur laquelle jouer", "再生するビデオを見る", "Sehen Sie sich ein Video zum Abspielen an", "재생할 비디오보기",
            "खेलने के लिए एक वीडियो देखें", "觀看視頻播放", "Посмотрите видео для воспроизведения", "Oynamak için bir video izleyin", "Xem video để phát",
            "کھیلنے کے لئے ایک ویڈیو دیکھیں", "Перегляньте відео для відтворення", "ویدیو را تماشا کنید تا بازی کند ", "ดูวิดีโอเพื่อเล่น",
            "Погледајте видео снимак на којем ћете играти", "Παρακολουθήστε ένα βίντεο για αναπαραγωγή", "Urmăriți un videoclip pentru a juca",
            "Nézze meg a lejátszandó videót", "Přehrát video, na kterém chcete přehrát", "Žiūrėti vaizdo įrašą, kurį norite žaisti", "Глядзіце відэа, каб гуляць",
            "Obejrzyj wideo, na którym chcesz zagrać", "Гледайте видеоклип, на който да играете", "Guarda un video su cui giocare"
        },
        {
            "301", "Dismiss", "Despedir", "Dispensar", "رفض", "Rejeter", "やめる", "Entlassen", "버리다", "खारिज", "解僱", "отклонять", "Reddet", "Bỏ qua", "خطرہ", "Відхилити",
            "رد", "ยกเลิก", "Одбаци", "Απολύω", "destitui", "elvetése", "Propustit", "Atmesti", "Адпусціць звальненне", "Odwołać", "Отхвърляне", "Respingere"
        },
        {
            "302", "Completed!", "¡Terminado!", "Concluído!", "منجز!", "Terminé!", "完成しました！", "Abgeschlossen!", "완료되었습니다!", "पूरा कर लिया है!", "已完成！", "Завершено!",
            "Tamamlanan!", "Đã hoàn thành!", "مکمل!", "Виконано!", "تکمیل شده!", "เสร็จสมบูรณ์!", "Завршено!", "Ολοκληρώθηκε το!", "Finalizat!", "Befejezett!", "Dokončeno!",
            "Baigta!", "Завершана!", "Zakończony!", "Завършен!", "Completato!"
        },
        {
            "303", "Clear", "Claro", "Claro", "واضح", "Clair", "クリア", "klar", "명확한", "स्पष्ट", "明確", "Очистить", "Açık", "Thông thoáng", "واضح کریں", "Очистити",
            "پاک کردن", "ชัดเจน", "Јасно", "Σαφή", "clar", "Egyértelmű", "Průhledná", "Išvalyti", "Ясна", "Jasny", "ясно", "Chiaro"
        },
        {
            "304", "cards from game table", "cartas de la mesa de juego", "cartas da mesa de jogo", "بطاقات من طاولة اللعبة", "cartes de la table de jeu",
            "ゲームテーブルからのカード", "Karten vom Spieltisch", "게임 테이블의 카드", "गेम टेबल से कार्ड", "來自遊戲桌的牌", "карты с игрового стола",
            "oyun masasındaki kartlar", "thẻ từ bàn trò chơi", "کھیل ٹیبل سے کارڈ", "карти з ігрового столу", "کارت از جدول بازی", "การ์ดจากตารางเกม",
            "карте из табеле за игру", "κάρτες από το τραπέζι παιχνιδιών", "cărți de la masa jocurilor", "kártyák játékasztalból", "karty z hracího stolu",
            "kortelės iš žaidimo stalo", "карты з гульнявога стала", "karty ze stołu do gry", "карти от игралната маса", "carte dal tavolo da gioco"
        },
        {
            "305", "Play", "Jugar", "Toque", "لعب", "Jouer", "遊びます", "abspielen", "놀이", "प्ले", "玩", "Играть", "Oyun", "Chơi", "کھیلیں", "Грати", "بازی", "เล่น", "Игра",
            "Παίζω", "Joaca", "Játék", "Hrát si", "žaisti", "Гуляць", "Grać", "играя", "Giocare"
        },
        {
            "306", "games", "juegos", "jogos", "ألعاب", "Jeux", "ゲーム", "Spiele", "계략", "खेल", "遊戲", "игры", "oyunlar", "Trò chơi", "کھیل", "ігри", "بازی ها", "เกม", "игре",
            "Παιχνίδια", "jocuri", "játékok", "hry", "žaidimai", "гульні", "Gry", "игри", "Giochi"
        },
        {
            "307", "for", "para", "para", "إلى عن على", "pour", "にとって", "zum", "...에 대한", "के लिये", "對於", "за", "için", "cho", "کے لئے", "для", "برای", "สำหรับ",
            "за", "Για", "pentru", "mert", "pro", "dėl", "для", "dla", "за", "per"
        },
        {
            "308", "Make it rain!", "¡Haz que llueva!", "Faça chover!", "دعها تمطر!", "Fais qu'il pleuve!", "雨を降らせる！", "Lass es regnen!", "비가 오게 해!", "रो दो!", "讓它下雨！",
            "Сделай этот дождь!", "Yağdır!", "Làm mưa đi!", "بارش بنائیں!", "Зробіть дощ!", "باران را بکش", "ทำให้ฝนตก!", "Нека буде киша!", "Κάνε να βρέξει!",
            "Fa sa ploua!", "Esőt csinálni!", "Udělej to déšť!", "Padaryti kad lytu!", "Зрабіце гэта дождж!", "Spraw, żeby padało!", "Накарай дъжд!", "Fai piovere!"
        },
        {
            "309", "It's raining!", "¡Está lloviendo!", "Está chovendo!", "انها تمطر!", "Il pleut!", "雨が降っている！", "Es regnet!", "비가 내리고있다!", "बारिश हो रही है!", "下雨了！",
            "Идет дождь!", "Yağmur yağıyor!", "Trời đang mưa!", "بارش ہو رہی ہے!", "Дощить!", "هوا بارانی است!", "ฝนตก!", "Пада киша!", "Βρέχει!", "Ploua!", "Esik az eső!",
            "Prší!", "Lyja!", "Ідзе дождж!", "Pada deszcz!", "Вали!", "Piove!"
        },
        {
            "310", "4 hours!", "¡4 horas!", "4 horas!", "4 ساعات!", "4 heures!", "4時間！", "4 Stunden!", "4 시간!", "चार घंटे!", "4個小時！", "4 часа!", "4 saat!", "4 tiếng!", "4 گھنٹے!",
            "4 години!", "4 ساعت!", "4 ชั่วโมง!", "4 сата!", "4 ώρες!", "4 ore!", "4 óra!", "4 hodiny!", "4 valandos!", "4 гадзіны!", "4 godziny!", "4 часа!", "4 ore!"
        },
        {
            "311", "Make it rain!", "¡Haz que llueva!", "Faça chover!", "دعها تمطر!", "Fais qu'il pleuve!", "雨を降らせる！", "Lass es regnen!", "비가 오게 해!", "रो दो!", "讓它下雨！",
            "Сделай этот дождь!", "Yağdır!", "Làm mưa đi!", "بارش بنائیں!", "Зробіть дощ!", "باران را بکش", "ทำให้ฝนตก!", "Нека буде киша!", "Κάνε να βρέξει!",
            "Fa sa ploua!", "Esőt csinálni!", "Udělej to déšť!", "Padaryti kad lytu!", "Зрабіце гэта дождж!", "Spraw, żeby padało!", "Накарай дъжд!", "Fai piovere!"
        },
        {
            "312", "View to Extend!", "Ver para ampliar!", "Ver para ampliar!", "عرض للتوسيع!", "Voir pour étendre!", "拡張するビュー", "Ansicht zu erweitern!",
            "확대보기!", "विस्तार करने के लिए देखें!", "查看擴展！", "Вид, чтобы Расширить!", "Uzatmak için görüntüle!", "Xem để mở rộng!", "بڑھانے کے لئے دیکھیں!",
            "Переглянути розширення!", "نمایش به منظور گسترش!", "ดูเพื่อขยาย!", "Виев то Ектенд!", "Προβολή για επέκταση!", "Vizualizare pentru a extinde!",
            "Meghosszabbítás!", "Zobrazit rozšíření!", "Vaizdas išplėsti!", "Адкрыць пашырэнне!", "Zobacz, aby rozszerzyć!", "Преглед за разширяване!",
            "Visualizza per estendere!"
        },
        {
            "313", "View a short ad, get 2X profits!", "Ver un anuncio corto, obtener ganancias 2X!", "Veja um pequeno anúncio e obtenha 2 lucros!",
            "عرض إعلان قصير ، والحصول على أرباح 2X!", "Consultez une petite annonce et obtenez un bénéfice 2x!", "短い広告を表示して2倍の利益を上げましょう。",
            "Sehen Sie sich eine Kurzanzeige an, und Sie erhalten den doppelten Gewinn!", "짧은 광고를보고 2 배 이익을 얻으십시오!", "एक छोटा विज्ञापन देखें, 2X का लाभ प्राप्त करें!",
            "查看簡短廣告，獲得2倍的利潤！", "Просматривайте короткие объявления и получайте в 2 раза больше прибыли!",
            "Kısa bir reklam görüntüleyin, 2 kat kar elde edin!", "Xem một quảng cáo ngắn, nhận được lợi nhuận gấp 2 lần!", "مختصر اشتھار دیکھیں، 2 ایکس منافع حاصل کرو!",
            "Переглянути коротку об'яву, отримати прибуток 2X!", "مشاهده یک آگهی کوتاه، سود 2X!", "ดูโฆษณาสั้น ๆ รับผลกำไร 2 เท่า!",
            "Погледајте кратки оглас, добит ћете 2Кс профита!", "Δείτε μια σύντομη διαφήμιση, κερδίστε 2X κέρδη!", "Vizualizați un anunț scurt, obțineți profituri 2X!",
            "Tekintse meg a rövid hirdetést, kap 2X nyereséget!", "Podívejte se na krátkou reklamu, získejte 2X zisky!", "Peržiūrėti trumpą skelbimą, gaukite 2X pelną!",
            "Прагляд кароткага аб'явы, атрымай 2X прыбытку!", "Zobacz krótką reklamę, uzyskaj 2X zyski!", "Преглед на кратка реклама, печалба 2Х!", "Visualizza un annuncio breve, ottieni profitti 2X!"
        },
        {
            "314", "All profits 2X!", "Todos los beneficios 2X!", "Todos os lucros 2X!", "جميع الأرباح 2X!", "Tous les bénéfices 2X!", "全利益2倍！", "Alle Gewinne 2X!", "모든 이익 2 배!",
            "सभी लाभ 2X!", "所有利潤2倍！", "Вся прибыль в 2 раза!", "Tüm kar 2X!", "Tất cả lợi nhuận gấp 2 lần!", "تمام منافع 2X!", "Весь прибуток 2X!", "تمام سود 2X!",
            "ผลกำไรทั้งหมด 2X!", "Сва добит 2Кс!", "Όλα τα κέρδη 2Χ!", "Toate profiturile 2X!", "Minden nyereség 2X!", "Všechny zisky 2X!", "Visas pelnas 2X!", "Уся прыбытак 2 разы!",
            "Wszystkie zyski 2X!", "Всички печалби 2Х!", "Tutti i profitti 2X!"
        },
        {
            "315", "No gold coins to collect!", "No hay monedas de oro para recoger!", "Nenhuma moeda de ouro para coletar!", "لا العملات الذهبية لجمع!",
            "Pas de pièces d'or à collectionner!", "集めるための金貨はありません！", "Keine Goldmünzen zum Sammeln!", "수집 할 금화 없음!", "कोई सोने के सिक्के लेने के लिए!", "沒有金幣收集！",
            "Нет золотых монет для сбора!", "Toplanacak altın para yok!", "Không có tiền vàng để thu thập!", "سونے کے سککوں کو جمع کرنے کے لئے نہیں!", "Жодних золотих монет не потрібно збирати!",
            "بدون سکه های طلا برای جمع آوری! ", "ไม่มีเหรียญทองในการเก็บรวบรวม!", "Нема златника за сакупљање!", "Δεν χρυσά νομίσματα για τη συλλογή!", "Nu se colectează monede de aur!",
            "Nem aranyat kell gyűjteni!", "Žádné zlaté mince sbírat!", "Nėra aukso monetų rinkti!", "Няма залатых манет, каб збіраць!", "Brak złotych monet do zebrania!",
            "Няма златни монети за събиране!", "Nessuna moneta d'oro da collezionare!"
        },
        {
            "316", "Active boosters", "Refuerzos activos", "Boosters ativos", "التعزيز النشط", "Boosters actifs", "アクティブブースター", "Aktive Booster", "액티브 부스터",
            "सक्रिय बूस्टर", "積極的助推器", "Активные бустеры", "Aktif güçlendiriciler", "Tên lửa đẩy tích cực", "فعال فروغ", "Активні бустери", "تقویت کننده های فعال",
            "ใช้งานดีเด่น", "Ацтиве боостерс", "Ενεργοί ενισχυτές", "Boosters activă", "Aktív erősítők", "Aktivní zesilovače", "Aktyvūs stiprintuvai", "Актыўныя паскаральнікі",
            "Aktywne dopalacze", "Активни бустери", "Booster attivi"
        },
        {
            "317", "Inventory", "Inventario", "Inventário", "المخزون", "Inventaire", "在庫", "Inventar", "목록", "इन्वेंटरी", "庫存", "инвентарь", "Envanter", "Hàng tồn kho", "انوینٹری", "Інвентаризація",
            "فهرست", "สินค้าคงคลัง", "Инвентар", "Καταγραφή εμπορευμάτων", "Inventar", "Leltár", "Inventář", "Inventorius", "Інвентарызацыя", "Inwentarz", "Складова наличност", "Inventario"
        },
        {
            "318", "Boosters", "Refuerzos", "Boosters", "التعزيز", "Boosters", "ブースター", "Booster", "부스터", "बूस्टर", "助推器", "бустеры", "Booster", "Tên lửa đẩy", "بوسٹرز", "Бустери",
            "تقویت کننده ها", "ดีเด่น", "Боостерс", "Ενισχυτές", "Boosters", "Fokozó", "Posilovače", "Pagerintuvai", "Бустеры", "Wzmacniacze", "стимулатори", "booster"
        },
        {
            "319", "2-5 stars", "2-5 estrellas", "2-5 estrelas", "2-5 نجوم", "2-5 étoiles", "2〜5つ星", "2-5 Sterne", "별 2-5 개", "2-5 सितारे", "2-5星", "2-5 звезд", "2-5 yıldız", "2-5 sao",
            "2-5 ستارے", "2-5 зірок", "2-5 ستاره", "2-5 ดาว", "2-5 старс", "2-5 αστέρια", "2-5 stele", "2-5 csillag", "2-5 hvězdiček", "2-5 žvaigždučių", "2-5 зорак", "2-5 gwiazdek", "2-5 звезди",
            "2-5 stelle"
        },
        {
            "320", "Languages", "Idiomas", "línguas", "اللغات", "Les langues", "言語", "Sprachen", "언어", "बोली", "語言", "Языки", "duujjil", "Ngôn ngữ", "زبانیں", "Мови", "زبان ها", "ภาษา",
            "Лангуагес", "Γλώσσες", "Limbile", "Nyelvek", "Jazyky", "Kalbos", "Мовы", "Języki", "Езици", "Le lingue"
        },
        {
            "321", "You bought", "Tú compraste", "Você comprou", "انت اشتريت", "Tu as acheté", "あなたが買いました", "Du kauftest", "너는 샀다.", "आपने ख़रीदा", "你買了",
            "Вы купили", "Satın aldın", "Bạn đã mua", "آپ کو خریدا", "Ти купив", "شما خریدید", "คุณซื้อ", "Сте купили", "Αγόρασες", "Ai cumpărat", "Te vetted", "Ty jsi koupil", "Tu nupirkai",
            "Вы купілі", "Kupiłeś", "Ти купи", "Hai comprato"
        },
        {
            "322", "income for", "ingresos para", "renda para", "دخل ل", "revenu pour", "の収入", "Einkommen für", "소득", "के लिए आय", "收入", "доход для", "için gelir", "thu nhập cho",
            "آمدنی کے لئے", "дохід для", "درآمد برای", "รายได้สำหรับ", "приход за", "έσοδα για", "venituri pentru", "jövedelem", "příjem pro", "pajamų", "даход для", "dochód dla", "доход за",
            "reddito per"
        },
        {
            "323", "Instant gold coins", "Monedas de oro instantaneas", "Moedas de ouro instantâneas", "العملات الذهبية الفورية", "Pièces d'or instantanées", "インスタントゴールドコイン",
            "Sofortige Goldmünzen", "즉석 금화", "तत्काल सोने के सिक्के", "即時金幣", "Мгновенные золотые монеты", "Anında altın paralar", "Tiền vàng ngay lập tức", "فوری سونے کے سککوں",
            "Миттєві золоті монети", "سکه های فوری معطر ", "เหรียญทองทันที", "Инстант златника", "Στιγμιαία χρυσά νομίσματα", "Monede de aur instant", "Azonnali aranyérmék",
            "Instantní zlaté mince", "Momentinės monetos", "Імгненныя залатыя манеты", "Błyskawiczne złote monety", "Незабавни златни монети", "Monete d'oro istantanee"
        },
        {
            "324", "Big bee pack", "Paquete de abeja grande", "Grande abelha", "حزمة نحلة كبيرة", "Big bee pack", "ビッグビーパック", "Big Bee Pack", "큰 벌집", "बड़ा मधुमक्खी पैक",
            "大蜜蜂包", "Большая пчела", "Büyük arı paketi", "Gói ong lớn", "بگ مکھی پیک", "Великий бджолиний пакет", "بسته بزرگ زنبور عسل ", "ชุดผึ้งใหญ่", "Биг бее пацк",
            "Μεγάλη συσκευασία μέλισσας", "Pachet mare de albine", "Nagy méhcsomag", "Velké včelí balení", "Didelis bičių paketas", "Вялікі пчаліны пакет", "Duża paczka pszczół",
            "Голям пчелен пакет", "Big ape pack"
        },
        {
            "325", "Bee pack", "Paquete de abeja", "Pacote de abelha", "حزمة النحل", "Pack abeille", "蜂パック", "Bienenrudel", "꿀벌 팩", "मधुमक्खी का पैक", "蜜蜂包", "Пчелиный пакет",
            "Arı paketi", "Gói ong", "مکھی پیک", "Бджолиний пакет", "بسته زنبور عسل ", "ฝูงผึ้ง", "Бее пацк", "Μέλισσα πακέτο", "Pachetul de albine", "Bee pack", "Bee pack", "Bičių pakuotė",
            "Bee pack", "Paczka pszczół", "Пчелен пакет", "Pacchetto di api"
        },
        {
            "326", "Small bee pack", "Pequeño paquete de abejas", "Embalagem pequena de abelhas", "حزمة النحل الصغيرة", "Petit paquet d'abeilles", "小蜂パック",
            "Kleine Bienenpackung", "소형 벌집", "छोटा मधुमक्खी पैक", "小蜜蜂包", "Маленькая пчела", "Küçük arı paketi", "Gói ong nhỏ", "چھوٹے مکھی پیک",
            "Малий бджолиний пакет", "بسته کوچک زنبور عسل ", "ฝูงผึ้งตัวเล็ก", "Мали пчелињи пакет", "Μικρή συσκευασία μέλισσας", "Pachet mic de albine", "Kis méhcsomag",
            "Malé včelí balení", "Mažas bičių paketas", "Маленькая пчаланая ўпакоўка", "Małe opakowanie pszczół", "Малък пчелен пакет", "Piccolo pacchetto di api"
        },
        {
            "327", "Map", "Mapa", "Mapa", "خريطة", "Carte", "地図", "Karte", "지도", "नक्शा", "地圖", "карта", "harita", "Bản đồ", "نقشہ", "Карта", "نقشه", "แผนที่", "Мапа", "Χάρτης", "Hartă",
            "Térkép", "Mapa", "Žemėlapis", "Карта", "Mapa", "карта", "Carta geografica"
        },
        {
            "328", "Idle farm", "Granja ociosa", "Fazenda ociosa", "مزرعة الخمول", "Ferme au repos", "アイドル農場", "Idle Farm", "유휴 농장", "निष्क्रिय खेत", "空闲的农场", "Ферма",
            "Boşta çiftlik", "Trang trại nhàn rỗi", "ناقص فارم", "Бездіяльна ферма", "مزرعه بیکار ", "ฟาร์มว่าง", "Идле фарм", "Αγρόκτημα αναμονής", "Ferma nefolositoare",
            "Készenléti üzem", "Nečinná farma", "Laukimo ūkis", "Бяздзейная ферма", "Bezczynna farma", "Неактивна ферма", "Fattoria inattiva"
        },
        {
            "329", "Double the gold coins and p that you have earned!", "¡Dobla las monedas de oro y p la que has ganado!", "Dobrar as moedas de ouro e p o que você ganhou!",
            "ضاعف العملات الذهبية و p التي ربحتها!", "Doublez les pièces d'or et les gains que vous avez gagnés!", "金貨を2倍にし、あなたが稼いだpを！",
            "Verdopple die Goldmünzen und p die du verdient hast!", "금화와 동전을 두 배로 벌어보세요!", "सोने के सिक्कों को डबल करें और आप अर्जित करें!", "加倍金幣和你賺的錢！",
            "Удвойте золотые монеты и заработайте!", "Altın paraları ikiye katlayın ve kazandığınız para!", "Nhân đôi số vàng và p bạn đã kiếm được!",
            "سونے کے سککوں کو ڈبل اور آپ نے پیسے حاصل کی ہیں!", "Подвоїти золоті монети і заробити!", "دو سکه طلا و p شما را به دست آورده اند!", "เพิ่มเหรียญทองและเพิ่มจำนวนเงินที่คุณได้รับ!",
            "Удвостручи златне новчиће и п које сте зарадили!", "Διπλασιάστε τα χρυσά νομίσματα και το p που έχετε κερδίσει!", "Dublați monedele de aur și p pe care le-ați câștigat!",
            "Duplázd meg az aranyat és a p-et, amit szerzett!", "Dvojité zlaté mince a p, které jste získali!", "Dukart uždirbtas auksines monetas ir p!", "Двойчы залатыя манеты і р, якія вы зарабілі!",
            "Podwoić złote monety i p, które zarobiłeś!", "Удвоете златните монети и п, които сте спечелили!", "Raddoppia le monete d'oro e p che hai guadagnato!"
        },
        {
            "330", "Daily Gift", "Regalo diario", "Presente diário", "هدية اليومية", "Cadeau quotidien", "デイリーギフト", "Tägliches Geschenk", "데일리 선물", "दैनिक उपहार", "每日礼物",
            "Ежедневный подарок", "Günlük hediye", "Quà tặng hàng ngày", "روزانہ گفٹ", "Щоденний подарунок", "هدیه روزانه ", "ของขวัญประจำวัน", "Даили Гифт", "Καθημερινό δώρο",
            "Cadou zilnic", "Napi ajándék", "Denní dárek", "Dienos dovanos", "Штодзённы падарунак", "Codzienny prezent", "Ежедневен подарък", "Regalo quotidiano"
        },
        {
            "331", "Get a reward every day!", "¡Consigue recompensa todos los días!", "Receba recompensas todos os dias!", "الحصول على مكافأة كل يوم!", "Obtenez une récompense tous les jours!",
            "毎日報酬をもらおう！", "Holen Sie sich jeden Tag eine Belohnung!", "매일 보상을 받으십시오!", "हर दिन इनाम पाएं!", "每天获得奖励！", "Получай награды каждый день!",
            "Her gün ödül al!", "Nhận phần thưởng mỗi ngày!", "ہر دن انعام حاصل کرو!", "Отримуйте нагороду щодня!", "هر روز پاداش بگیرید! ", "รับรางวัลทุกวัน!", "Добијате награду сваки дан!",
            "Πάρτε μια ανταμοιβή κάθε μέρα!", "Obțineți o recompensă în fiecare zi!", "Minden nap jutalmat kapsz!", "Získejte odměnu každý den!", "Gauti atlygį kiekvieną dieną!",
            "Атрымайце ўзнагароду кожны дзень!", "Zdobądź nagrodę każdego dnia!", "Получавайте награда всеки ден!", "Ricevi un premio ogni giorno!"
        },
        {
            "332", "Internet is required", "Se requiere internet", "Internet é necessária", "مطلوب الإنترنت", "Internet est requis", "インターネットが必要です",
            "Internet ist erforderlich", "인터넷이 필요합니다.", "इंटरनेट की आवश्यकता है", "互联网是必需的", "Требуется интернет", "İnternet gerekli", "Internet là cần thiết", "انٹرنیٹ کی ضرورت ہے",
            "Потрібен Інтернет", "اینترنت مورد نیاز است ", "จำเป็นต้องมีอินเทอร์เน็ต", "Интернет је потребан", "Απαιτείται Internet", "Internetul este necesar", "Internetre van szükség",
            "Internet je nutný", "Būtinas internetas", "Інтэрнэт патрабуецца", "Wymagany jest Internet", "Изисква се интернет", "Internet è richiesto"
        },
        {
            "333", "Remove all the cards", "Quitar todas las tarjetas", "Remova todos os cartões", "إزالة جميع البطاقات", "Enlevez toutes les cartes", "すべてのカードを取り除く",
            "Entferne alle Karten", "모든 카드를 제거하십시오.", "सभी कार्ड निकालें", "刪除所有卡", "Удалить все карты", "Tüm kartları çıkarın", "Xóa tất cả các thẻ", "تمام کارڈ ہٹا دیں",
            "Видалити всі карти", "تمام کارت ها را حذف کنید", "นำการ์ดทั้งหมดออก", "Уклоните све картице", "Αφαιρέστε όλες τις κάρτες", "Scoateți toate cardurile", "Távolítsa el az összes kártyát",
            "Vyjměte všechny karty", "Pašalinkite visas korteles", "Выдаліце \u200B\u200Bўсе карты", "Usuń wszystkie karty", "Премахнете всички карти", "Rimuovi tutte le carte"
        },
        {
            "334", "Beginner's Bundle", "Paquete para principiantes", "Pacote de iniciante", "حزمة المبتدئين", "Forfait Débutant", "初心者向けバンドル", "Anfänger-Bundle", "초심자 번들",
            "शुरुआत के बंडल", "初學者的捆綁", "Комплект для начинающих", "Acemi Paketi", "Gói dành cho người mới bắt đầu", "ابتدائی بنڈل", "Початковий пакет", "بسته نرم افزاری آغازین ",
            "ชุดเริ่มต้น", "Бегиннер'с Бундле", "Συλλογή αρχαρίων", "Bundle pentru începători", "Kezdő csomag", "Bundle pro začátečníky", "Pradedančiųjų paketas", "Пачатковы пачак",
            "Pakiet dla początkujących", "Пакет за начинаещи", "Pacchetto per principianti"
        },
        {
            "335", "Loading...", "Cargando...", "Carregando...", "جار التحميل...", "Chargement...", "読み込み中...", "Wird geladen...", "로드 중 ...", "लोड हो रहा है...", "載入中...",
            "Loading ...", "Yükleniyor...", "Tải...", "لوڈ کر رہا ہے ...", "Завантаження ...", "بارگذاری... ", "กำลังโหลด ...", "Учитавање ...", "Φόρτωση...", "Se incarca...", "Betöltés...",
            "Načítání...", "Įkeliama ...", "Загрузка ...", "Ładuję...", "Зареждане...", "Caricamento in corso..."
        },
        {
            "336", "Lucky Wheel", "Rueda de la suerte", "Roda da sorte", "عجلة الحظ", "Roue de la chance", "ラッキーホイール", "Glücksrad", "럭키 휠", "भाग्यशाली पहिया", "幸運輪",
            "Счастливое колесо", "Şanslı Tekerlek", "Bánh xe may mắn", "لکی وہیل", "Удалене колесо", "چرخ خوش شانس", "Lucky Wheel", "Луцки Вхеел", "Τυχερός τροχός", "Lucky Wheel",
            "Szerencsés kerék", "Lucky Wheel", "Laimingas ratas", "Шчаслівае кола", "Lucky Wheel", "Лъки колело", "Lucky Wheel"
        },
        {
            "337", "Shovel", "Pala", "Pá", "مجرفة", "Pelle", "シャベル", "Schaufel", "삽", "बेलचा", "鏟", "лопата", "Kürek", "Xẻng", "موٹے", "Лопата", "بیل", "พลั่ว", "Сховел",
            "Φτυάρι", "Lopată", "Lapát", "Lopata", "Kastuvas", "Рыдлёўка", "Łopata", "Лопата", "Pala"
        },
        {
            "338", "Bonus", "Prima", "Bônus", "علاوة", "Prime", "ボーナス", "Bonus", "보너스", "बोनस", "獎金", "бонус", "Bonus", "Tiền thưởng", "بونس", "Бонус", "جایزه", "โบนัส", "Бонус",
            "Δώρο", "Primă", "pótlék", "Bonus", "Premija", "Бонус", "Premia", "премия", "indennità"
        },
        {
            "339", "Bonus lives", "Vida extra", "Bonus lives", "مكافأة الحياة", "Vies bonus", "ボーナスライフ", "Bonus lebt", "보너스 생활", "बोनस रहता है", "獎金生活",
            "Бонус жизни", "Bonus hayatları", "Thưởng cuộc sống", "بونس کی زندگی", "Життя бонусу", "پاداش زندگی می کند", "โบนัสชีวิต", "Бонус живи",
            "Το μπόνους ζει", "Bonusul trăiește", "Bónusz él", "Bonus žije", "Bonusas gyvena", "Бонус жыве", "Bonus żyje", "Бонусът живее", "Vite bonus"
        },
        {
            "340", "Options", "Opciones", "Opções", "خيارات", "Les options", "オプション", "Optionen", "옵션", "विकल्प", "選項", "Опции", "Seçenekler", "Tùy chọn", "اختیارات", "Опції",
            "گزینه ها ", "ตัวเลือก", "Опције", "Επιλογές", "Opțiuni", "Opciók", "Možnosti", "Galimybės", "Параметры", "Opcje", "Настроики", "Opzioni"
        },
        {
            "341", "Add Cards", "Añadir Tarjetas", "Adicionar Cartões", "إضافة بطاقات", "Ajouter des cartes", "カードを追加", "Karten hinzufügen", "카드 추가", "कार्ड जोड़ें", "添加卡片",
            "Добавить карты", "Kart ekle", "Thêm thẻ", "کارڈز شامل کریں", "Додати карти", "کارت ها را اضافه کنید ", "เพิ่มการ์ด", "Адд Цардс", "Προσθήκη Καρτών", "Adăugați carduri",
            "Kártyák hozzáadása", "Přidat karty", "Pridėti korteles", "Дадаць карты", "Dodaj karty", "Добавете карти", "Aggiungi carte"
        },
        {
            "342", "There is some gold waiting to be collected!", "¡Hay un poco de oro esperando ser recogido!", "Há algum ouro esperando para ser coletado!",
            "هناك بعض الذهب في انتظار جمعها!", "Il y a de l'or qui attend d'être collecté!", "集められるのを待っているいくつかの金があります！",
            "Es gibt etwas Gold, das darauf wartet, gesammelt zu werden!", "모으기를 기다리는 금이 있습니다!", "कुछ सोने की प्रतीक्षा की जा रही है!", "有一些黃金等待收集！",
            "Есть немного золота, ожидающего сбора!", "Toplanmayı bekleyen altın var!", "Có một số vàng đang chờ để được thu thập!", "جمع ہونے کا انتظار کچھ سونے ہے!",
            "Є якесь золото, яке чекає на збір!", "برخی از انتظارات طلا برای جمع آوری وجود دارد! ", "มีทองคำรอการรวบรวมอยู่!", "Неко злато чека да буде сакупљено!",
            "Υπάρχει χρυσός που περιμένει να συλλεχθεί!", "Există niște aur care așteaptă să fie colectate!", "Van egy kis arany, amire várni kell!", "Tam je nějaké zlato čeká na vyzvednutí!",
            "Yra šiek tiek aukso, kurį laukia surinkti!", "Існуе трохі золата, якія чакаюць, каб быць сабраны!", "Czeka na odbiór złota!", "Има малко злато, което чака да бъде събрано!",
            "C'è dell'oro che aspetta di essere raccolto!"
        },
        {
            "343", "Turnover", "Volumen de negocios", "Rotatividade", "دوران", "Rotation", "売上高", "Umsatz", "회전율", "टर्नओवर", "周轉", "оборачиваемость", "Devir", "Doanh số", "تبدیلی",
            "Оборот", "حجم معاملات ", "ผลประกอบการ", "Промет", "Τζίρος", "cifra de afaceri", "Forgalom", "Obrat", "Apyvarta", "Абарот", "Obrót handlowy", "оборот", "Turnover"
        },
        {
            "344", "Add 3 cards", "Añadir 3 tarjetas", "Adicione 3 cartas", "أضف 3 بطاقات", "Ajouter 3 cartes", "カードを3枚追加する", "Füge 3 Karten hinzu", "카드 3 장 추가", "3 कार्ड जोड़ें",
            "添加3張牌", "Добавьте 3 карты", "3 kart ekle", "Thêm 3 thẻ", "3 کارڈ شامل کریں", "Додайте 3 карти", "اضافه کردن 3 کارت ", "เพิ่มไพ่ 3 ใบ", "Додајте 3 картице",
            "Προσθέστε 3 κάρτες", "Adăugați 3 cărți", "3 lap hozzáadása", "Přidejte 3 karty", "Pridėti 3 korteles", "Дадаць 3 карты", "Dodaj 3 karty", "Добавете 3 карти", "Aggiungi 3 carte"
        },
        {
            "345", "Add a Joker", "Añadir un Joker", "Adicione um Coringa", "أضف جوكر", "Ajouter un joker", "ジョーカーを追加", "Fügen Sie einen Joker hinzu", "조커 추가", "एक जोकर जोड़ें",
            "添加一個小丑", "Добавить Джокер", "Joker ekle", "Thêm một Joker", "ایک جوکر شامل کریں", "Додайте джокера", "یک جادوگر را اضافه کنید", "เพิ่มโจ๊กเกอร์", "Додајте Јокер",
            "Προσθέστε έναν Τζόκερ", "Adăugați un Joker", "Joker hozzáadása", "Přidat Joker", "Pridėti „Joker“", "Дадаць джокер", "Dodaj Jokera", "Добавете джокер", "Aggiungi un Joker"
        },
        {
            "346", "Wild Card", "Comodín", "Carta Selvagem", "وايلد كارد", "Wild Card", "ワイルドカード", "Wild Card", "와일드 카드", "वाइल्ड कार्ड", "外卡", "Wild Card", "Wild Card",
            "Thẻ hoang dã", "وائلڈ کارڈ", "Wild Card", "کارت وحشی", "ไวลด์การ์ด", "Вилд Цард", "Μπαλαντέρ", "Cardul Wild", "Vadkártya", "Divoká karta", "Laukinės kortelės", "Дзікія карты",
            "Dzika karta", "Wild Card", "Wild Card"
        },
        {
            "347", "Fireworks", "Fuegos artificiales", "Fogos de artifício", "العاب ناريه", "Feux d'artifice", "花火", "Feuerwerk", "불꽃", "पटाखे", "煙花", "Фейерверк", "Havai fişek",
            "bắn pháo hoa", "آتش بازی", "Феєрверк", "آتش بازی", "ดอกไม้ไฟ", "Фиреворкс", "Πυροτεχνήματα", "Focuri de artificii", "Tűzijáték", "Ohňostroj", "Fejerverkai", "Феерверк",
            "Fajerwerki", "Фойерверки", "Fuochi d'artificio"
        },
        {
            "348", "Undo", "Deshacer", "Desfazer", "فك", "annuler", "元に戻す", "Rückgängig machen", "끄르다", "पूर्ववत करें", "解開", "расстегивать", "Geri alma", "Hủy bỏ", "واپس کریں", "Скасувати",
            "لغو", "แก้", "Ундо", "Ξεκάνω", "Anula", "kibont", "vrátit", "Atšaukti", "Адмяніць", "Cofnij", "премахвам", "Disfare"
        },
        {
            "349", "Add 5 cards", "Añadir 5 tarjetas", "Adicione 5 cartas", "أضف 5 بطاقات", "Ajouter 5 cartes", "カードを5枚追加する", "Addiere 5 Karten", "5 장의 카드 추가", "5 कार्ड जोड़ें",
            "添加5張牌", "Добавить 5 карт", "5 kart ekle", "Thêm 5 thẻ", "5 کارڈ شامل کریں", "Додайте 5 карт", "اضافه کردن 5 کارت", "เพิ่ม 5 ใบ", "Додајте 5 карата",
            "Προσθέστε 5 κάρτες", "Adăugați 5 cărți", "5 lap hozzáadása", "Přidejte 5 karet", "Pridėti 5 korteles", "Дадаць 5 карт", "Dodaj 5 kart", "Добавете 5 карти", "Aggiungi 5 carte"
        },
        {
            "350", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "351", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "352", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "353", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "354", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "355", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "356", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "357", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "358", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "359", "test", "test", "Moedas", "عملات معدنية", "Pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "Монети", "سکه ها", "ทดสอบ", "тест",
            "δοκιμή", "Test", "teszt", "test", "bandymas", "тэст", "test", "тест", "test"
        },
        {
            "360", "Black!", "¡Negro!", "Preto!", "أسود!", "Noir!", "ブラック！", "Schwarz!", "검은!", "काली!", "黑色！", "Черный!", "Siyah!", "Đen!", "سیاہ!", "Чорний!", "سیاه! ", "สีดำ!", "Црн!",
            "Μαύρος!", "Negru!", "Fekete!", "Černá!", "Juoda!", "Чорны!", "Czarny!", "Черно!", "Nero!"
        },
        {
            "361", "Red!", "¡Rojo!", "Vermelho!", "أحمر!", "Rouge!", "赤！", "Rot!", "빨간!", "लाल!", "紅色！", "Красный!", "Kırmızı!", "Đỏ!", "لال!", "Червоний!", "سرخ! ", "สีแดง!", "Црвено!", "Το κόκκινο!",
            "Roșu!", "Piros!", "Červené!", "Raudona!", "Чырвоны!", "Czerwony!", "Червен!", "Rosso!"
        },
        {
            "362", "Black Again!", "Negro de nuevo!", "Preto novamente!", "أسود مرة أخرى!", "Noir à nouveau!", "またブラック！", "Wieder schwarz!", "다시 블랙!", "ब्लैक अगेन!", "黑再來！",
            "Опять черный!", "Yine Siyah!", "Lại đen!", "ایک بار پھر سیاہ!", "Чорний знову!", "سیاه دوباره! ", "ดำอีกครั้ง!", "Блацк Агаин!", "Μαύρο πάλι!", "Negre din nou!", "Fekete újra!",
            "Opět černá!", "Jau vėl!", "Чорны зноў!", "Czarny ponownie!", "Отново черно!", "Di nuovo nero!"
        },
        {
            "363", "Red Again!", "Rojo otra vez!", "Vermelho novamente!", "الأحمر مرة أخرى!", "Red Again!", "また赤！", "Wieder rot!", "다시 레드!", "रेड अगेन!", "再次紅了！", "Снова красный!", "Yine Kırmızı!",
            "Lại một lần nữa!", "دوبارہ ریڈ!", "Червоний знову!", "قرمز دوباره! ", "แดงอีกครั้ง!", "Ред Агаин!", "Red Again!", "Roșu din nou!", "Vörös újra!", "Red Again!", "Red Again!",
            "Чырвоны зноў!", "Red Again!", "Отново червено!", "Ancora rosso!"
        },
        {
            "364", "Perfect match!", "¡Combinación perfecta!", "Combinação perfeita!", "تطابق مثالي!", "Match parfait!", "完璧にマッチ！", "Perfekte Übereinstimmung!", "완벽하게 일치!",
            "बहतरीन मैच!", "完美的一對！", "Идеальная пара!", "Mükemmel uyum!", "Trận đấu hoàn hảo!", "کامل میچ!", "Ідеально підходить!", "بهترین همسان! ", "คู่ที่สมบูรณ์แบบ!",
            "Перфецт матцх!", "Τέλειο ταίρι!", "Potrivire perfecta!", "Tökéletes párosítás!", "Dokonalá shoda!", "Puikiai tinka!", "Ідэальны матч!", "Idealne dopasowanie!",
            "Перфектно съвпадение!", "Partita perfetta!"
        },
        {
            "365", "No active boosters!", "No hay refuerzos activos!", "Nenhum booster ativo!", "لا التعزيز النشط!", "Pas de boosters actifs!", "アクティブブースターはありません。", "Keine aktiven Booster!",
            "활성 부스터가 없습니다!", "कोई सक्रिय बूस्टर नहीं!", "沒有活躍的助推器！", "Нет активных бустеров!", "Aktif destek yok!", "Không có tên lửa đẩy hoạt động!", "فعال فعال نہیں!",
            "Немає активних бустерів!", "هیچ تقویت کننده فعال نیست ", "ไม่มี boosters ที่ใช้งานอยู่!", "Нема активних појачивача!", "Δεν υπάρχουν ενεργοί ενισχυτές!", "Nu există boostere active!",
            "Nincs aktív erősítő!", "Žádné aktivní zesilovače!", "Nėra aktyvių stiprintuvų!", "Няма актыўных паскаральнікаў!", "Brak aktywnych dopalaczy!", "Няма активни бустери!",
            "Nessun potenziamento attivo!"
        },
        {
            "366", "Pass game levels to earn more", "Pasa los niveles del juego para ganar más.", "Passe níveis de jogo para ganhar mais", "تمرير مستويات اللعبة لكسب المزيد",
            "Passer des niveaux de jeu pour gagner plus", "より多くを稼ぐためにゲームレベルを渡します", "Spiele Levels durch, um mehr zu verdienen", "더 많은 돈을 벌기 위해 게임 레벨을 패스하십시오.",
            "अधिक कमाने के लिए गेम स्तर पास करें", "通過遊戲關卡賺取更多", "Пройдите игровые уровни, чтобы заработать больше", "Daha fazla kazanmak için oyun seviyelerini geçin",
            "Vượt qua các cấp trò chơi để kiếm thêm tiền", "زیادہ سے زیادہ کمانے کے لئے کھیل کی سطح سے گزریں", "Пройдіть рівні гри, щоб заробити більше", "سطح بازی را به دست آورید ",
            "ผ่านระดับเกมเพื่อรับมากขึ้น", "Прођите нивое игре да бисте зарадили више", "Περάστε τα επίπεδα παιχνιδιών για να κερδίσετε περισσότερα", "Treceți la niveluri de joc pentru a câștiga mai mult",
            "A játék szintjei többet keresnek", "Předat úrovně her vydělat více", "Pasiekite žaidimo lygius, kad uždirbtumėte daugiau", "Прайдзіце ўзроўні гульні, каб зарабіць больш",
            "Podaj poziomy gry, aby zarobić więcej", "Pass нива на играта, за да печелят повече", "Passa i livelli di gioco per guadagnare di più"
        },
        {
            "367", "Out of pick", "Fuera de elección", "Fora de pick", "من اختيار", "Hors de choix", "選択外", "Aus der Auswahl", "선택 불합격", "आउट ऑफ पिक",
            "出於挑選", "Вне выбора", "Seçilmemiş", "Không chọn", "اٹھاو", "Позабирати", "از انتخاب ", "ออกจากการเลือก", "Извуци се", "Από την επιλογή", "Din alegere", "Elveszett", "Z vyskladnění",
            "Nepasirinkta", "Не ў выбары", "Nie wybieram", "Извън пикап", "Fuori di scelta"
        },
        {
            "368", "Out of shovel", "Fuera de pala", "Fora da pá", "خارج مجرفة", "En pelle", "シャベルから", "Aus der Schaufel", "삽 밖으로", "फावड़े से बाहर", "出鏟", "Из лопаты",
            "Kürek dışında", "Hết xẻng", "الوداع سے باہر", "З лопати", "از بیل ", "ออกจากจอบ", "Из лопате", "Από φτυάρι", "Din lopată", "A lapátból", "Z lopaty", "Iš kastės", "З рыдлёўкі", "Z łopaty",
            "Извън лопата", "Fuori dalla pala"
        },
        {
            "369", "Out of sickle", "Fuera de la hoz", "Fora da foice", "من المنجل", "En faucille", "鎌から", "Raus aus der Sichel", "낫의", "दरांती से बाहर", "出鐮刀", "Из серпа", "Orak dışı", "Hết liềm", "بیمار سے باہر",
            "З серпа", "از غده ", "เคียวออกไป", "Од српа", "Από δρεπάνι", "Din seceră", "A sarlóból", "Z srpku", "Iš pjautuvo", "З серпа", "Z sierpa", "От сърп", "Dalla falce"
        },
        {
            "370", "Free gift!", "¡Regalo gratis!", "Presente gratuito!", "هدية مجانية!", "Cadeau gratuit!", "無料ギフト！", "Kostenloses Geschenk!", "공짜 선물!", "मुफ्त उपहार!", "贈品！",
            "Бесплатный подарок!", "Bedava hediye!", "Quà miễn phí!", "مفت تحفہ!", "Безкоштовний подарунок!", "هدیه رایگان!", "ของขวัญฟรี!", "Бесплатан поклон!", "Δωρεάν δώρο!", "Cadou gratuit!",
            "Ajándék!", "Dárek zdarma!", "Nemokama dovana!", "Бясплатны падарунак!", "Darmowy prezent!", "Безплатен подарък!", "Omaggio!"
        },
        {
            "371", "Watch a video to get free gems!", "Mira un video para obtener gemas gratis!", "Assista a um vídeo para obter gemas gratuitas!",
            "شاهد فيديو للحصول على جواهر مجانية!", "Regardez une vidéo pour obtenir des gemmes gratuites!", "無料の宝石を手に入れるためにビデオを見てください！",
            "Sehen Sie sich ein Video an, um kostenlose Edelsteine \u200B\u200Bzu erhalten!", "무료 보석을 얻기위한 비디오를보십시오!", "मुफ्त जवाहरात पाने के लिए एक वीडियो देखें!", "觀看視頻獲取免費寶石！",
            "Посмотрите видео, чтобы получить бесплатные драгоценные камни!", "Ücretsiz mücevher almak için bir video izleyin!", "Xem video để nhận đá quý miễn phí!",
            "مفت جواہرات حاصل کرنے کے لئے ایک ویڈیو دیکھیں!", "Перегляньте відео, щоб отримати безкоштовні дорогоцінні камені!", "تماشای ویدیو برای دریافت جواهرات آزاد!",
            "ดูวิดีโอเพื่อรับอัญมณีฟรี!", "Погледајте видео да бисте добили бесплатне драгуље!", "Παρακολουθήστε ένα βίντεο για να αποκτήσετε δωρεάν πολύτιμους λίθους!",
            "Urmăriți un videoclip pentru a obține pietre gratuite!", "Nézd meg a videót, hogy ingyenes drágaköveket kapj!", "Podívejte se na video, abyste získali drahokamy zdarma!",
            "Žiūrėkite vaizdo įrašą, kad gautumėte nemokamus brangakmenius!", "Глядзіце відэа, каб атрымаць бясплатныя каштоўныя камяні!", "Obejrzyj film, aby uzyskać darmowe klejnoty!",
            "Гледайте видеоклип, за да получите безплатни скъпоценни камъни!", "Guarda un video per ottenere gemme gratis!"
        },
        {
            "372", "Thanks for watching, you have got", "Gracias por ver, tienes", "Obrigado por assistir, você tem", "شكرا للمشاهدة ، لديك", "Merci d'avoir regardé, vous avez",
            "見てくれてありがとう", "Danke fürs Zuschauen", "보고 주셔서 감사합니다.", "देखने के लिए धन्यवाद, आपको मिल गया है", "謝謝觀看，你有", "Спасибо за просмотр, у вас есть",
            "İzlediğin için teşekkürler.", "Cảm ơn đã xem, bạn đã có", "دیکھنے کے لئے شکریہ، آپ کو مل گیا ہے", "Дякуємо за перегляд, у вас є", "ممنون از تماشای، شما باید",
            "ขอบคุณที่รับชมคุณได้รับ", "Хвала што си гледао", "Ευχαριστώ για την παρακολούθηση, έχετε", "Mulțumesc că te-ai uitat, ai ajuns", "Köszönöm, hogy figyelsz, van", "Díky, že jsi viděl, máš",
            "Ačiū, kad žiūrėjote, jūs turite", "Дзякуй за прагляд, у вас ёсць", "Dzięki za oglądanie, masz", "Благодаря, че гледате, имате", "Grazie per aver guardato, hai capito"
        },
        {
            "373", "Max times reached, come back tomorrow", "Max veces alcanzadas, vuelve mañana", "Max vezes atingido, volte amanhã", "تم الوصول إلى أقصى مرات ، عد غدًا",
            "Max fois atteint, revenez demain", "最大時間に達した、明日戻ってくる", "Max mal erreicht, komm morgen wieder", "최대 도달 시간, 내일 다시 시작", "मैक्स बार पहुंचा, कल वापस आऊंगा", "達到最大時間，明天再來",
            "Макс раз достиг, возвращайся завтра", "Maksimum zamana ulaşıldı, yarın tekrar gel", "Tối đa đạt được, trở lại vào ngày mai", "زیادہ سے زیادہ وقت پہنچ گئی، کل واپس آو",
            "Максимальний час досягнуто, поверніться завтра", "حداکثر زمان رسیده است، فردا برگردیم", "ถึงเวลาสูงสุดแล้วกลับมาพรุ่งนี้", "Максимално достигнуто време, врати се сутра",
            "Μέγιστοι χρόνοι έφτασαν, επέστρεψε αύριο", "Timpul maxim a ajuns, reveniți mâine", "Max. Idő elérve, gyere vissza holnap", "Dosáhli jsme maxima, zítra se vraťte",
            "Maksimalus laikas pasiekiamas, grįžkite rytoj", "Дасягнуты максімум разоў, вяртаемся заўтра", "Osiągnięto maksymalne czasy, wróć jutro", "Макс време достигна, да се върне утре",
            "Max volte raggiunto, torna domani"
        },
        {
            "374", "Watch Again!", "¡Mira de nuevo!", "Assista novamente!", "شاهد مرة أخرى!", "Regarder à nouveau!", "もう一度見て！", "Nochmal ansehen!", "다시 조심해!", "फिर घड़ी!", "再看一遍！", "Смотрите снова!",
            "Tekrar izle!", "Xem lại lần nữa!", "دوبارہ دیکھو!", "Подивіться знову!", "دوباره تماشا کنید", "ดูอีกครั้ง!", "Ватцх Агаин!", "Παρακολουθήστε ξανά!", "Uita-te din nou!", "Vigyázz újra!",
            "Sledujte znovu!", "Žiūrėkite dar kartą!", "Глядзець зноў!", "Oglądać jeszcze raz!", "Гледайте отново!", "Guarda di nuovo!"
        },
        {
            "375", "Loading", "Cargando", "Carregando", "جار التحميل", "Chargement", "ロード中", "Wird geladen", "로드 중", "लोड हो रहा है", "載入中", "загрузка", "Yükleniyor", "Tải", "لوڈ کر رہا ہے",
            "Завантаження", "بارگذاری", "กำลังโหลด", "Лоадинг", "Φόρτωση", "se incarca", "Betöltés", "načítání", "Įkeliama", "Загрузка", "Ładuję", "Зареждане", "Caricamento in corso"
        },
        {
            "376", "There are only", "Solo hay", "Há apenas", "هناك فقط", "Il y a seulement", "ただあります", "Es sind nur", "거기 엔 오직", "यहां केवल", "只有", "Есть только", "Sadece var", "Chúng là duy nhất", "صرف وہی ہیں",
            "Є тільки", "تنها وجود دارد", "มีเพียง", "Само постоје", "Υπάρχουν μόνο", "Sunt doar", "Csak vannak", "Tam jsou jen", "Yra tik", "Ёсць толькі", "Są tylko", "Има само", "Ci sono solo"
        },
        {
            "377", "cards to clear", "tarjetas para borrar", "cartões para limpar", "بطاقات لمسح", "cartes à effacer", "クリアするカード", "Karten zu löschen", "카드를 지우려면", "कार्ड साफ़ करने के लिए", "卡要清除",
            "карты очистить", "temizlemek için kartlar", "thẻ để xóa", "کارڈ صاف کرنے کے لئے", "картки для очищення", "کارت برای پاک کردن", "บัตรเพื่อล้าง", "картице за брисање", "κάρτες για να καθαρίσετε",
            "cărți pentru a șterge", "kártyákat törölni", "karty", "kortelės", "карты, каб ачысціць", "karty do wyczyszczenia", "карти за изчистване", "carte da cancellare"
        },
        {
            "378", "Double", "Doble", "em dobro", "مزدوج", "Double", "ダブル", "Doppelt", "더블", "दोहरा", "雙", "двойной", "Çift", "Gấp đôi", "ڈبل", "Двомісний номер", "دو برابر", "สอง", "Доубле",
            "Διπλό", "Dubla", "Kettős", "Dvojnásobek", "Dvivietis", "Двухмесны", "Podwójnie", "двойно", "Doppio"
        },
        {
            "379", "Your name...", "Tu nombre...", "Seu nome...", "اسمك...", "Votre nom...", "あなたの名前...", "Dein Name...", "당신의 이름...", "आपका नाम...", "你的名字...", "Ваше имя...", "Adınız...", "Tên của bạn...",
            "تمھارا نام...", "Твоє ім'я...", "اسم شما...", "ชื่อของคุณ...", "Твоје име...", "Το όνομα σου...", "Numele dumneavoastră...", "A neved...", "Tvé jméno...", "Tavo vardas...", "Ваша імя...",
            "Twoje imię...", "Твоето име...", "Il tuo nome..."
        },
        {
            "380",
            "Hi, I'm Emmie, I think I like you, Let's be friends! What's your name?", "Hola, soy Emmie, creo que me gustas, ¡Seamos amigos! ",
            "Oi, eu sou Emmie, acho que gosto de você, vamos ser amigos! ", "مرحبًا ، أنا إيمي ، أعتقد أنني أحبك ، لنكن أصدقاء! ", "Salut, je suis Emmie, je pense que je t'aime bien, soyons amis! ",
            "こんにちは、私はEmmieです、私はあなたが好きだと思います、友達になりましょう！", "Hi, ich bin Emmie, ich glaube ich mag dich, lass uns Freunde sein! ",
            "안녕, 나는 에미에, 너를 좋아한다. 친구가되자! ", "हाय, मैं एम्मी हूं, मुझे लगता है कि मैं तुम्हें पसंद करता हूं, चलो दोस्त बनो! ", "嗨，我是Emmie，我想我喜歡你，讓我們成為朋友吧！",
            "Привет, я Эмми, я думаю, ты мне нравишься, давай дружить! ", "Selam, ben Emmie, sanırım senden hoşlanıyorum, arkadaş olalım! ", "Xin chào, tôi là Emmie, tôi nghĩ tôi thích bạn, Hãy là bạn bè! ",
            "ہیلو، میں امی ہوں، مجھے لگتا ہے کہ میں آپ کو پسند کرتا ہوں، چلو دوست ہوں! ", "Привіт, я Еммі, я думаю, що я люблю тебе, Давайте будемо друзями! ",
            "سلام، من امی هستم، من فکر می کنم شما را دوست دارم، بیایید دوست باشیم! ", "สวัสดีฉันชื่อเอ็มมี่ฉันคิดว่าฉันชอบคุณเป็นเพื่อนกัน! ", "Здраво, ја сам Еммие, мислим да ми се свиђаш, будимо пријатељи! Како се зовеш?",
            "Γεια σου, είμαι Emmie, νομίζω ότι σας αρέσει, Ας είναι φίλοι! Ποιο είναι το όνομά σου?", "Bună, eu sunt Emmie, cred că te plac, să fim prieteni! Care e numele tău?",
            "Szia, én vagyok Emmie, azt hiszem tetszik neked, legyünk barátok! Mi a neved?", "Ahoj, já jsem Emmie, myslím, že tě mám ráda, Buďme přátelé! Jak se jmenuješ?",
            "Sveiki, aš esu Emmie, manau, kad jums patinka, būkime draugai! Koks tavo vardas?", "Прывітанне, я Эмі, думаю, што ты мне падабаешся, Давайце будзем сябрамі! Як цябе клічуць?",
            "Cześć, jestem Emmie, myślę, że cię lubię, bądźmy przyjaciółmi! Jak masz na imię?", "Здравей, аз съм Еми, мисля, че ми харесваш, нека бъдем приятели! Как се казваш?",
            "Ciao, sono Emmie, penso che mi piaci, Facciamo amicizia! Come ti chiami?"
        },
        {
            "381", "Guest", "Huésped", "Convidado", "زائر", "Client", "ゲスト", "Gast", "손님", "अतिथि", "客人", "гость", "Konuk", "Khách", "مہمان", "Гість", "مهمان", "แขก", "Гост", "Επισκέπτης", "Oaspete",
            "Vendég", "Host", "Svečias", "Госць", "Gość", "гост", "ospite"
        }, {
            "382", "Help", "Ayuda", "Socorro", "مساعدة", "Aidez-moi", "助けて", "Hilfe", "도움", "मदद", "幫助", "Помогите", "yardım et", "Cứu giúp", "مدد", "Довідка", "کمک", "ช่วยด้วย", "Помоћ",
            "Βοήθεια", "Ajutor", "Segítség", "Pomoc", "Pagalba", "Дапамажыце", "Wsparcie", "Помогне", "Aiuto"
        },
        {
            "383", "Use", "Utilizar", "Usar", "استعمال", "Utilisation", "つかいます", "Benutzen", "용도", "उपयोग", "使用", "использование", "kullanım", "Sử dụng", "استعمال کریں", "Використовуйте", "استفاده کنید",
            "ใช้", "Користи", "Χρήση", "Utilizare", "Használat", "Použití", "Naudokite", "Выкарыстоўвайце", "Posługiwać się", "употреба", "Uso"
        },
        {
            "384", "Frame", "Cuadro", "Quadro, Armação", "الإطار", "Cadre", "フレーム", "Rahmen", "틀", "ढांचा", "幀", "Рамка", "çerçeve", "Khung", "فریم", "Кадр", "قاب", "กรอบ", "Рам", "Πλαίσιο",
            "Cadru", "Keret", "Rám", "Rėmelis", "Рамка", "Rama", "Кадър", "Telaio"
        },
        {
            "385", "Avatar", "Avatar", "Avatar", "الصورة الرمزية", "Avatar", "アバター", "Benutzerbild", "화신", "अवतार", "阿凡達", "Аватар", "Avatar", "hình đại diện", "اوتار", "Аватар", "آواتار",
            "สัญลักษณ์", "Аватар", "Avatar", "avatar", "Avatar", "Avatar", "Avataras", "Аватара", "Awatara", "въплъщение", "Avatar"
        },
        {"386",
         "2, When you leave our game, You still have idle cash, The Idle cash is 1/10 of the cash you earn when you play the game; the Internet is needed.",
         "2, cuando abandonas nuestro juego, aún tienes efectivo inactivo, el efectivo inactivo es 1/10 del efectivo que ganas cuando juegas; ",
         "2, quando você deixar o nosso jogo, você ainda tem dinheiro ocioso, o dinheiro ocioso é de 1/10 do dinheiro que você ganha quando você joga o jogo; ",
         "2 ، عندما تغادر لعبتنا ، لا يزال لديك نقود غير مستغلة ، نقد Idle هو 1/10 من النقد الذي تجنيه عندما تلعب اللعبة ؛ ",
         "2, lorsque vous quittez notre jeu, vous avez encore de l’argent inutilisé, l’argent inutilisé est égal à 1/10 de l’argent que vous gagnez en jouant; ",
         "2、あなたが私たちのゲームを離れるとき、あなたはまだアイドル現金を持っています、アイドル現金はあなたがゲームをプレイするときにあなたが稼ぐ現金の1/10です。",
         "2, Wenn Sie unser Spiel verlassen, haben Sie immer noch nicht genutztes Geld. Das nicht genutzte Geld ist 1/10 des Geldes, das Sie verdienen, wenn Sie das Spiel spielen. ",
         "2, 우리 게임을 떠날 때, 당신은 여전히 \u200B\u200B유휴 현금을 가지고 있습니다. 유휴 현금은 게임을 할 때 얻는 현금의 1/10입니다. ",
         "2, जब आप हमारे खेल को छोड़ देते हैं, तो आपके पास अभी भी निष्क्रिय नकदी होती है, जब आप खेल खेलते हैं तो आपके पास आय का 1/10 नकद होता है; ",
         "2，當你離開我們的遊戲時，\n你仍然有空閒現金，閒置現金\n是你玩遊戲時獲得的現金的1/10;",
         "2. Когда вы выходите из нашей игры, у вас по-прежнему есть свободные деньги. Свободные деньги составляют 1/10 от денег, которые вы зарабатываете, когда играете в игру; ",
         "2, Oyunumuzu terk ettiğinizde, hala boşta paraya sahip olursunuz, Boşta para, oyunu oynadığınızda kazandığınız paranın 1 / 10'udur; ",
         "2, Khi bạn rời khỏi trò chơi của chúng tôi, Bạn vẫn có tiền nhàn rỗi, Tiền nhàn rỗi là 1/10 số tiền bạn kiếm được khi chơi trò chơi; ",
         "2، جب آپ اپنے کھیل سے نکلتے ہیں تو، آپ کو ابھی بھی ناقص نقد نظر آتا ہے، ناقابل نقد نقد رقم کا 1/10 ہے جسے تم پیسے کماتے ہو اس وقت جب تم کھیل کھیلتے ہو؛ ",
         "2, Коли Ви залишаєте нашу гру, Ви все ще маєте вільні кошти. ", "2، هنگامی که بازی خود را ترک می کنید، شما هنوز پول نقد بیکار دارید، پول نقد بیداری 1/10 از پول نقد شما کسب درآمد زمانی که شما بازی بازی؛ ",
         "2, เมื่อคุณออกจากเกมของเราคุณยังคงมีเงินสดที่ไม่ได้ใช้งานเงินสดที่ไม่ได้ใช้งานคือ 1/10 ของเงินสดที่คุณได้รับเมื่อคุณเล่นเกม ",
         "2, Када напустите нашу игру, још увек имате неактиван новац, Идле цасх је 1/10 готовине коју зарадите када играте игру; ",
         "2, Όταν αφήνετε το παιχνίδι μας, έχετε ακόμα μετρητά σε αδράνεια, Τα μετρητά Idle είναι το 1/10 των μετρητών που κερδίζετε όταν παίζετε το παιχνίδι. ",
         "2, când părăsiți jocul dvs., aveți în continuare bani în așteptare, numerarul în mână este de 1/10 din numerarul pe care îl câștigați atunci când jucați jocul; ",
         "2, Amikor elhagyod a játékodat, még mindig készenléti készpénzzel rendelkezel, az Idle készpénz 1/10 a pénzért, amit a játék során keressz; ",
         "2, Když opustíte naši hru, stále máte nečinnou hotovost, hotovost v hotovosti je 1/10 hotovosti, kterou vyděláte při hře; ",
         "2, Kai paliekate mūsų žaidimą, vis dar turite pinigų, kurių nenaudojate, „Idle“ pinigai yra 1/10 pinigų, kuriuos uždirbate žaidžiant žaidimą; ",
         "2, Калі вы пакідаеце нашу гульню, у вас усё яшчэ ёсць простыя наяўныя грошы, The Idle cash складае 1/10 ад грошай, якую вы зарабляеце, калі вы гуляеце ў гульню; ",
         "2, Kiedy opuścisz naszą grę, nadal masz gotówkę bezczynną, gotówka bezczynna to 1/10 gotówki, którą zarabiasz podczas gry; ",
         "2, Когато напуснете нашата игра, Вие все още имате бездействащи пари, The Idle Cash е 1/10 от парите, които печелите, когато играете; ",
         "2, quando lasci il nostro gioco, hai ancora denaro inattivo, il denaro in idle è 1/10 del denaro che guadagni quando giochi; "
        },
        {
            "387",
            "3, Win solitaire levels, you will get p-value and gold coins rewards, You can also double the rewards!",
            "3, Gana niveles de solitario, obtendrás recompensas de valor p y monedas de oro. ¡También puedes duplicar las recompensas!",
            "3, ganhar níveis de solitário, você receberá p-valor e recompensas de moedas de ouro, você também pode dobrar as recompensas!",
            "3 ، ومستويات الفوز سوليتير ، سوف تحصل على مكافآت العملات الذهبية والقيمة ، يمكنك أيضا مضاعفة المكافآت!",
            "3, Gagnez des niveaux de solitaire, vous obtiendrez des récompenses p-value et des pièces d'or, vous pourrez également doubler les récompenses!",
            "3、ソリティアレベルに勝ち、あなたはp値とゴールドコインの報酬を得るでしょう、あなたも報酬を2倍にすることができます！",
            "3, Gewinnen Sie Solitaire-Levels, Sie erhalten Belohnungen für P-Werte und Goldmünzen. Sie können auch die Belohnungen verdoppeln!",
            "3, 승리 솔리테어 수준, 당신은 P 값과 금화 보상을 얻을 것이다, 당신은 또한 보상을 두 배로 할 수 있습니다!",
            "3, विन सॉलिटेयर के स्तर, आप पी-मूल्य और सोने के सिक्के पुरस्कार प्राप्त करेंगे, आप पुरस्कारों को दोगुना भी कर सकते हैं!",
            "3，贏取單人紙牌等級，你將獲得p值\n和金幣獎勵，你還可以加\n倍獎勵！",
            "3, выиграть уровни пасьянс, вы получите р-значение и награды золотых монет, вы также можете удвоить награды!",
            "3, Win solitaire düzeyleri, p-değeri ve altın para ödülleri alacaksınız, ayrıca ödülleri ikiye katlayabilirsiniz!",
            "3, Giành được cấp độ solitaire, bạn sẽ nhận được phần thưởng p-value và vàng, Bạn cũng có thể nhân đôi phần thưởng!",
            "3، جیت سولٹیئر کی سطح، آپ کو پی - قدر اور سونے کے سککوں کو انعام ملے گا، آپ انعامات کو بھی ڈبل کر سکتے ہیں!",
            "3, виграйте пасьянси, ви отримаєте п-значення і золоті монети нагороди, ви також можете подвоїти нагороди!",
            "3، سطح پیروزی پیروزی، شما ارزش پاداش و سکه های طلا را دریافت خواهید کرد، همچنین می توانید پاداش ها را دو برابر کنید!",
            "3 ชนะระดับโซลิแทร์คุณจะได้รับรางวัล p-value และเหรียญทองคุณสามารถเพิ่มรางวัลเป็นสองเท่าได้!",
            "3, Освојите солитаире нивое, добићете п-валуе и златне награде, можете и дуплирати награде!",
            "3, Κερδίστε επίπεδα πασιέντζα, θα λάβετε p αξία και χρυσά νομίσματα ανταμοιβές, Μπορείτε επίσης να διπλασιάσετε τα οφέλη!",
            "3, Câștigați niveluri de solitaire, veți primi recompense pentru monedele de aur și p, puteți dubla, de asemenea, recompensele!",
            "3, Win pasziánsz szintek, akkor kap p-érték és aranyat jutalmak, akkor is dupla a jutalmak!",
            "3, vyhrát solitér úrovně, dostanete p-hodnotu a zlaté mince odměny, můžete také zdvojnásobit odměny!",
            "3, laimėti Solitaire lygiai, gausite p vertės ir aukso monetų atlygį, taip pat galite dvigubinti apdovanojimus!",
            "3, выйграць узроўні пас'янса, вы атрымаеце ўзнагароду p-value і залатыя манеты, Вы таксама можаце падвоіць ўзнагароды!",
            "3, Wygraj poziomy pasjansa, dostaniesz nagrody p-value i złote monety, możesz także podwoić nagrody!",
            "3, спечели пасианс нива, вие ще получите p-стойност и златни монети награди, можете също да удвои награди!",
            "3, Vinci i livelli di solitario, otterrai ricompense in monete di valore p e monete d'oro, puoi anche raddoppiare i premi!"
        },
        {
            "388", "4, If there is a language that we currently not support, Tell us, we will arrange a schedule.",
            "4, si hay un idioma que actualmente no admitimos, díganos que organizaremos un calendario.",
            "4, se houver uma língua que atualmente não suporta, diga-nos, vamos organizar um cronograma.",
            "4 ، إذا كانت هناك لغة لا ندعمها حاليًا ، أخبرنا ، سنقوم بترتيب جدول زمني.",
            "4. S'il y a une langue que nous ne prenons actuellement pas en charge, dites-nous, nous organiserons un emploi du temps.",
            "4、現在サポートしていない言語がある場合は、教えてください、スケジュールを調整します。",
            "4, Wenn es eine Sprache gibt, die wir derzeit nicht unterstützen, teilen Sie uns dies mit, wir vereinbaren einen Zeitplan.",
            "4, 우리가 현재 지원하지 않는 언어가 있다면, Tell us, 우리는 일정을 정리할 것입니다.",
            "4, अगर कोई ऐसी भाषा है जिसका हम वर्तमान में समर्थन नहीं करते हैं, तो हमें बताएं, हम एक कार्यक्रम की व्यवस्था करेंगे।",
            "4，如果有一種我們目前不支持\n的語言，請告訴我們，我們會安排\n一個時間表。",
            "4. Если есть язык, который мы в настоящее время не поддерживаем, сообщите нам, мы договоримся о расписании.",
            "4, Şu anda desteklemediğimiz bir dil varsa, Bize söyleyin, bir program ayarlayacağız.",
            "4, Nếu có một ngôn ngữ mà chúng tôi hiện không hỗ trợ, Hãy cho chúng tôi biết, chúng tôi sẽ sắp xếp một lịch trình.",
            "4، اگر ایسی زبان موجود ہے جو ہم فی الحال تعاون نہیں کریں گے، ہمیں بتائیں، ہم ایک شیڈول کا بندوبست کریں گے.",
            "4, Якщо є мова, яку ми зараз не підтримуємо, Скажіть нам, ми організуємо розклад.",
            "4، اگر یک زبان وجود دارد که ما در حال حاضر پشتیبانی نمی کنیم، به ما بگویید، ما یک برنامه را ترتیب می دهیم.",
            "4, หากมีภาษาที่เราไม่สนับสนุนในขณะนี้บอกเราเราจะจัดตาราง",
            "4, Ако постоји језик који тренутно не подржавамо, реците нам, организоваћемо распоред.",
            "4, Εάν υπάρχει μια γλώσσα που δεν υποστηρίζουμε επί του παρόντος, Πείτε μας, θα κανονίσουμε ένα χρονοδιάγραμμα.",
            "4, Dacă există o limbă pe care nu o susținem în prezent, Spuneți-ne, vom aranja un program.",
            "4, Ha van olyan nyelv, amelyet jelenleg nem támogatunk, mondja el nekünk, mi rendezünk egy ütemtervet.",
            "4, Pokud existuje jazyk, který v současné době nepodporujeme, řekněte nám, zajistíme rozvrh.",
            "4, Jei yra kalba, kurios mes šiuo metu nepalaikome, pasakykite mums, mes surengsime tvarkaraštį.",
            "4, Калі ёсць мова, якую мы ў цяперашні час не падтрымліваем, скажыце нам, мы арганізуем графік.",
            "4, Jeśli istnieje język, którego obecnie nie obsługujemy, powiedz nam, zorganizujemy harmonogram.",
            "4, Ако има език, който в момента не поддържаме, кажете ни, ще организираме график.",
            "4, Se c'è una lingua che attualmente non supportano, Diteci, organizzeremo un programma."
        },
        {
            "389", "5, Any Other question, Send us an e-mail or leave some comments.", "5, cualquier otra pregunta, envíenos un correo electrónico o deje algunos comentarios.",
            "5, Qualquer outra pergunta, envie-nos um e-mail ou deixe alguns comentários.", "5 ، أي سؤال آخر ، أرسل لنا رسالة بريد إلكتروني أو ترك بعض التعليقات.",
            "5, Toute autre question, envoyez-nous un e-mail ou laissez des commentaires.", "5、その他の質問、私達に電子メールを送るかいくつかのコメントを残します。",
            "5, jede andere Frage, senden Sie uns eine E-Mail oder hinterlassen Sie einige Kommentare.", "5, 기타 질문, 이메일을 보내거나 의견을 남겨주세요.",
            "5, किसी भी अन्य प्रश्न, हमें एक ई-मेल भेजें या कुछ टिप्पणी छोड़ दें।", "5，任何其他問題，給我們發\n電子郵件或留下一些評論。",
            "5, любой другой вопрос, отправьте нам по электронной почте или оставить несколько комментариев.",
            "5, Herhangi Bir Başka soru, bize bir e-posta gönderin veya bazı yorumlarınızı bırakın.",
            "5, Bất kỳ câu hỏi nào khác, Gửi cho chúng tôi một e-mail hoặc để lại một số ý kiến.", "5، کوئی دوسرا سوال، ہمیں ای میل بھیجیں یا کچھ تبصرے چھوڑ دیں.",
            "5, Будь-яке інше питання, Надішліть нам електронну пошту або залиште деякі коментарі.", "5، هر گونه سوال دیگر، به ما یک ایمیل ارسال یا ترک برخی از نظرات.",
            "5, คำถามอื่น ๆ , ส่ง e-mail หรือแสดงความคิดเห็น", "5, Било које друго питање, пошаљите нам е-маил или оставите неке коментаре.",
            "5, Οποιαδήποτε άλλη ερώτηση, Στείλτε μας ένα e-mail ή αφήνουμε κάποια σχόλια.",
            "5, Orice altă întrebare, Trimiteți-ne un e-mail sau lăsați niște comentarii.", "5, Bármely más kérdés, küldjön nekünk egy e-mailt, vagy hagyjon megjegyzéseket.",
            "5, Jakékoliv jiné otázky, pošlete nám e-mail nebo zanechte nějaké komentáře.", "5, Bet koks kitas klausimas, atsiųskite mums el. Laišką arba palikite keletą komentarų.",
            "5, Любое іншае пытанне, Адпраўце нам па электроннай пошце або пакінуць некаторыя каментары.", "5, wszelkie inne pytania, wyślij nam e-mail lub zostaw kilka komentarzy.",
            "5, Всеки друг въпрос, Изпратете ни имейл или оставете коментари.", "5, Qualsiasi altra domanda, inviaci una e-mail o lascia dei commenti."
        },
        {
            "390", "Start", "comienzo", "Começar", "بداية", "Début", "開始", "Start", "스타트", "शुरु", "開始", "Начните", "başla", "Khởi đầu", "شروع کریں", "Початок", "شروع کنید", "เริ่มต้น", "Почетак",
            "Αρχή", "start", "Rajt", "Start", "Pradėti", "Пачатак", "Początek", "начало", "Inizio"
        },
        {
            "391", "There used to be a beautiful farm by the river.", "Solía \u200B\u200Bhaber una hermosa granja junto al río.", "Costumava haver uma bela fazenda perto do rio.",
            "كان هناك أن تكون مزرعة جميلة بجوار النهر.", "Il y avait une belle ferme au bord de la rivière.", "川のそばには美しい農場がありました。", "Früher gab es einen schönen Bauernhof am Fluss.",
            "강가에 있던 아름다운 농장이있었습니다.", "नदी के किनारे एक सुंदर खेत हुआ करता था।", "河邊曾經有一個美麗的農場。", "Раньше у реки была красивая ферма.",
            "Nehir kıyısında çok güzel bir çiftlik vardı.", "Đã từng có một trang trại đẹp bên bờ sông.", "دریا کی طرف سے ایک خوبصورت فارم استعمال کیا جاتا تھا.", "Раніше біля річки була красива ферма.",
            "مزرعه زیبا توسط رودخانه مورد استفاده قرار گرفت.", "เคยเป็นฟาร์มที่สวยงามริมแม่น้ำ", "Некада је поред реке постојала прелепа фарма.", "Υπήρχε ένα όμορφο αγρόκτημα στο ποτάμι.",
            "Există o fermă frumoasă lângă râu.", "A folyó mellett egy gyönyörű farm volt.", "U řeky se nacházela krásná farma.", "Prie upės buvo gražus ūkis.", "Раней там была прыгожая ферма.",
            "Była kiedyś piękna farma nad rzeką.", "Имаше красива ферма край реката.", "C'era una bella fattoria vicino al fiume."
        },
        {
            "392", "Until one day...", "Hasta que un día...", "Até um dia...", "حتى يوم واحد...", "Jusqu'au jour où...", "ある日まで…", "Bis eines Tages...", "언젠가는 ...", "उस एक दिन तक...", "直到有一天...",
            "До одного дня...", "Bir güne kadar...", "Cho đến một ngày ...", "ایک دن تک ...", "До одного дня ...", "تا یک روز ...", "จนกระทั่งวันหนึ่ง", "До једног дана ...", "Μέχρι μια μέρα...",
            "Până într-o zi...", "Egy napig...", "Do jednoho dne ...", "Iki vienos dienos ...", "Да аднаго дня ...", "Aż pewnego dnia ...", "До един ден ...", "Finché un giorno..."
        },
        {
            "393", "The meteorite hit the farm and brought disaster", "El meteorito golpeó la granja y trajo el desastre.", "O meteorito atingiu a fazenda e trouxe desastre",
            "ضرب النيزك المزرعة وجلب كارثة", "La météorite a frappé la ferme et a provoqué un désastre", "隕石が農場を襲い、災害をもたらしました", "Der Meteorit traf die Farm und brachte eine Katastrophe",
            "운석이 농장에 충돌하여 재앙을 가져왔다.", "उल्कापिंड खेत में घुसकर तबाही लाए", "隕石襲擊了農場並帶來了災難", "Метеорит ударил по ферме и принес катастрофу", "Göktaşı çiftliğe çarptı ve felaket getirdi",
            "Thiên thạch rơi vào trang trại và mang đến thảm họa", "میٹھی نے فارم کو مارا اور آفت کو لایا", "Метеорит потрапив у господарство і приніс катастрофу", "شهاب سنگ به مزرعه ضربه زد و فاجعه را به همراه داشت",
            "อุกกาบาตชนฟาร์มและสร้างความหายนะ", "Метеорит је погодио фарму и донио катастрофу", "Ο μετεωρίτης χτύπησε το αγρόκτημα και έφερε καταστροφή",
            "Meteoritul a lovit ferma si a adus dezastru", "A meteorit sújtotta a gazdaságot, és katasztrófát hozott", "Meteorit narazil na farmu a přinesl katastrofu", "Meteoritas pateko į ūkį ir atnešė nelaimę",
            "Метэарыт ударыў па ферме і прывёў да катастрофы", "Meteoryt uderzył w farmę i przyniósł katastrofę", "Метеоритът ударил фермата и донесъл бедствие", "Il meteorite colpì la fattoria e portò il disastro"
        },
        {
            "394", "Help the panda to restore the idle farm to its former glory!", "¡Ayuda al panda a restaurar la granja ociosa a su antigua gloria!",
            "Ajude o panda a restaurar a fazenda inativa à sua antiga glória!", "مساعدة الباندا لاستعادة مزرعة الخمول إلى مجدها السابق!",
            "Aidez le panda à restaurer la gloire de la ferme au repos!", "遊んでいる農場を元の栄光に戻すためにパンダを助けてください！", "Hilf dem Panda, die müßige Farm wieder in alter Pracht zu bringen!",
            "유휴 농장을 이전의 영광으로 회복 시키도록 팬더를 도와주세요!", "अपने पूर्व गौरव को निष्क्रिय खेत को बहाल करने के लिए पांडा की मदद करें!", "幫助熊貓將閒置的農場恢復到昔日的輝煌！",
            "Помогите панде вернуть праздную ферму в былую славу!", "Boşta çiftliği eski şerefine geri yüklemek için pandaya yardım et!",
            "Giúp gấu trúc khôi phục trang trại nhàn rỗi về vinh quang trước đây của nó!", "پانڈا کی مدد سے اس کی آخری جلال میں ناقابل یقین فارم کو بحال کرنے میں مدد کریں!",
            "Допоможіть панді відновити бездіяльну ферму до її колишньої слави!", "کمک به پاندا برای بازگرداندن مزرعه بیکار به شکوه سابق خود!", "ช่วยแพนด้าเพื่อฟื้นฟูฟาร์มที่ไม่ได้ใช้สู่ความรุ่งเรืองในอดีต!",
            "Помозите панди да обнови беспосличарску фарму у њену бившу славу!", "Βοηθήστε το panda να αποκαταστήσει το αδρανές αγρόκτημα στην παλιά του δόξα!",
            "Ajutați-l pe panda să restaureze ferma idolă la fosta sa glorie!", "Segíts a pandának, hogy helyreállítsa a tétlen gazdaságot a korábbi dicsőségére!", "Pomozte Pandě obnovit nečinnou farmu do své bývalé slávy!",
            "Padėkite pandai atkurti tuščiąją fermą į savo buvusią šlovę!", "Дапамажыце панды аднавіць пустую ферму да сваёй былой славы!", "Pomóż pandzie przywrócić bezczynną farmę do dawnej świetności!",
            "Помогнете на пандата да възстанови бездействащата ферма до предишната му слава!", "Aiuta il panda a riportare la fattoria inattiva alla sua antica gloria!"
        },
        {
            "395", "Pass 10 levels", "Pasar 10 niveles", "Passar 10 níveis", "تمرير 10 مستويات", "Passer 10 niveaux", "10レベル合格", "10 Levels bestehen", "10 단계 통과", "10 स्तर पास करें", "通過10級", "Пройдите 10 уровней",
            "10 seviye geç", "Vượt qua 10 cấp độ", "10 سطحوں سے گزریں", "Пройдіть 10 рівнів", "گذراندن 10 سطح", "ผ่าน 10 ระดับ", "Прођите 10 нивоа", "Περάστε 10 επίπεδα", "Treceți 10 nivele",
            "10 szint", "Pass 10 úrovní", "Per 10 lygių", "Прайдзіце 10 узроўняў", "Przejdź 10 poziomów", "Преминете 10 нива", "Superare 10 livelli"
        },
        {
            "396", "Quest", "Búsqueda", "Busca", "بحث", "Quête", "クエスト", "Suche", "탐구", "खोज", "尋求", "поиск", "araştırma", "Nhiệm vụ", "کویسٹ", "Квест", "جستجو", "การแสวงหา", "Куест",
            "Αναζήτηση", "căutare", "keresés", "Hledání", "Ieškojimas", "Квэст", "Zadanie", "търсене", "Ricerca"
        },
        {
            "397", "Pass 3 levels", "Pasar 3 niveles", "Passe 3 níveis", "تمرير 3 مستويات", "Passer 3 niveaux", "3レベル合格", "3 Levels bestehen", "3 단계 통과", "3 स्तरों को पास करें", "通過3個級別", "Пройдите 3 уровня",
            "3 seviye geç", "Vượt qua 3 cấp độ", "3 سطحوں کو پاس", "Пройдіть 3 рівні", "گذراندن 3 سطح", "ผ่าน 3 ระดับ", "Прођите 3 нивоа", "Περάστε 3 επίπεδα", "Treceți 3 nivele", "3. szint",
            "Pass 3 úrovně", "Per 3 lygius", "Прайдзіце 3 ўзроўню", "Zdaj 3 poziomy", "Минете 3 нива", "Passa 3 livelli"
        },
        {
            "398", "Open 1 more", "Abrir 1 más", "Abra mais 1", "فتح 1 أكثر", "Open 1 de plus", "もう1つ開く", "1 weitere öffnen", "1 개 더보기", "1 और खोलें", "再打開1個", "Открыть еще 1", "1 tane daha aç",
            "Mở thêm 1", "1 مزید کھولیں", "Відкрити ще 1", "باز 1 بیشتر", "เปิดอีก 1", "Отвори још 1", "Άνοιγμα 1 ακόμα", "Deschideți încă 1", "1 további megnyitása", "Otevřete 1 další", "Atidaryti dar 1",
            "Адкрыйце яшчэ 1", "Otwórz jeszcze 1", "Отворете още 1", "Apri 1 altro"
        },
        {
            "399", "Please choose a treasure box as a reward.", "Por favor, elige una caja de tesoro como recompensa.", "Por favor, escolha uma caixa do tesouro como recompensa.",
            "يرجى اختيار صندوق الكنز كمكافأة.", "Veuillez choisir un coffre au trésor en guise de récompense.", "報酬として宝箱を選んでください。", "Bitte wählen Sie eine Schatzkiste als Belohnung.",
            "보상으로 보물 상자를 선택하십시오.", "कृपया एक इनाम के रूप में एक खजाना बॉक्स चुनें।", "請選擇一個寶盒作為獎勵。", "Пожалуйста, выберите сундук с сокровищами в качестве награды.",
            "Lütfen ödül olarak bir hazine kutusu seçin.", "Vui lòng chọn một hộp kho báu làm phần thưởng.", "برائے مہربانی انعام کے طور پر ایک خزانہ باکس منتخب کریں.",
            "Виберіть винагороду як скарбницю.", "لطفا یک جعبه گنج را به عنوان پاداش انتخاب کنید", "โปรดเลือกกล่องสมบัติเป็นรางวัล", "Молимо изаберите кутију са благом као награду.",
            "Επιλέξτε ένα κουτί θησαυρών ως ανταμοιβή.", "Alegeți o casetă de comori ca recompensă.", "Kérem, válasszon kincses dobozot jutalomként.", "Vyberte si pokladnici jako odměnu.",
            "Pasirinkite atlygį kaip lobį.", "Калі ласка, абярыце скрыню скарбаў у якасці ўзнагароды.", "Wybierz nagrodę jako pudełko skarbów.",
            "Моля, изберете награда като съкровище.", "Per favore scegli una scatola del tesoro come ricompensa."
        },
        {
            "400", "Win", "Ganar", "Ganhar", "يفوز", "Gagner", "勝つ", "Sieg", "승리", "जीत", "贏得", "Выиграть", "kazanmak", "Thắng lợi", "جیت", "Виграй", "پیروزی", "ชนะ", "Победити", "Νίκη", "Victorie",
            "Győzelem", "Vyhrát", "Laimėk", "Выйграць", "Zdobyć", "Печеля", "Vincere"
        },
        {
            "401", "Earn", "Ganar", "Ganhar", "كسب", "Gagner", "稼ぐ", "Verdienen", "벌다", "कमाना", "賺", "зарабатывать", "kazanmak", "Kiếm", "کمائیں", "Заробляйте", "بدست آوردن", "ได้รับ", "Зарадите",
            "Κερδίζω", "Câştiga", "Pénzt keres", "Vydělat", "Uždirbkite", "Зарабіць", "Zarabiać", "печеля", "Guadagnare"
        },
        {
            "402", "points", "puntos", "pontos", "نقاط", "points", "ポイント", "Punkte", "전철기", "अंक", "點", "точки", "makas", "điểm", "پوائنٹس", "балів", "نکته ها", "จุด", "бодова", "σημεία", "puncte", "pont",
            "bodů", "taškų", "ачкоў", "zwrotnica", "точки", "punti"
        },
        {
            "403", "Spade", "Pala", "Pá", "مجرفة", "Bêche", "スペード", "Spaten", "스페이드", "कुदाल", "鏟", "лопата", "kürek", "Thuổng", "بیلچہ", "Лопата", "چاله", "จอบ", "Спаде", "Φτυάρι", "Cazma", "Ásó",
            "Rýč", "Spade", "Рыдлёўка", "Łopata", "Пика", "Vanga"
        },
        {
            "404", "Heart", "Corazón", "Coração", "قلب", "Cœur", "心臓", "Herz", "심장", "दिल", "心", "Сердце", "kalp", "Tim", "دل", "Серце", "قلب", "หัวใจ", "Срце", "Καρδιά", "inimă", "Szív", "Srdce",
            "Širdis", "Сэрца", "Serce", "сърце", "Cuore"
        },
        {
            "405", "Club", "Club", "Clube", "النادي", "club", "クラブ", "Verein", "클럽", "क्लब", "俱樂部", "Клуб", "kulüp", "Câu lạc bộ", "کلب", "Клуб", "باشگاه", "สโมสร", "Цлуб", "Λέσχη", "Club", "Klub",
            "Klub", "Klubas", "Клуб", "Klub", "Клуб", "Club"
        },
        {
            "406", "Diamond", "Diamante", "Diamante", "الماس", "diamant", "ダイヤモンド", "Diamant", "다이아몬드", "हीरा", "鑽石", "ромб", "Elmas", "Kim cương", "ڈائمنڈ", "Алмаз", "الماس", "เพชร",
            "Диамонд", "Διαμάντι", "Diamant", "gyémánt", "diamant", "Deimantas", "Алмаз", "Diament", "диамант", "Diamante"
        },
        {
            "407", "gems", "gemas", "pedras preciosas", "الأحجار الكريمة", "des gemmes", "宝石", "Edelsteine", "보석", "जवाहरात", "寶石", "драгоценные камни", "taşlar", "đá quý", "جواہرات",
            "дорогоцінні камені", "سنگهای قیمتی", "อัญมณี", "гемс", "πολύτιμοι λίθοι", "pietre", "drágakövek", "drahokamy", "brangakmeniai", "каштоўныя камяні", "klejnoty", "скъпоценни камъни",
            "gemme"
        },
        {
            "408", "coins", "monedas", "moedas", "عملات معدنية", "pièces de monnaie", "コイン", "Münzen", "동전", "सिक्के", "硬幣", "монеты", "madeni para", "đồng xu", "سکے", "монети", "سکه ها", "เหรียญ", "кованице",
            "νομίσματα", "monede", "érmék", "mince", "monetos", "манеты", "monety", "монети", "monete"
        },
        {
            "409", "lives", "vive", "vidas", "الأرواح", "vies", "生きる", "lebt", "삶", "रहता है", "生活", "жизни", "hayatları", "cuộc sống", "زندگی", "життя", "زندگی می کند", "ชีวิต", "живи", "ζωή",
            "vieți", "életét", "žije", "gyvenimą", "жыццё", "zyje", "живота", "vite"
        },
        {
            "410", "points", "puntos", "pontos", "نقاط", "points", "ポイント", "Punkte", "전철기", "अंक", "點", "точки", "makas", "điểm", "پوائنٹس", "балів", "نکته ها", "จุด", "бодова", "σημεία", "puncte", "pont",
            "bodů", "taškų", "ачкоў", "zwrotnica", "точки", "punti"
        },
        {
            "411", "turnover", "Volumen de negocios", "Rotatividade", "دوران", "Rotation", "売上高", "Umsatz", "회전율", "टर्नओवर", "周轉", "оборачиваемость", "Devir", "Doanh số", "تبدیلی", "Оборот", "حجم معاملات ",
            "ผลประกอบการ", "Промет", "Τζίρος", "cifra de afaceri", "Forgalom", "Obrat", "Apyvarta", "Абарот", "Obrót handlowy", "оборот", "Turnover"
        },
        {
            "412", "add 3 cards", "Añadir 3 tarjetas", "Adicione 3 cartas", "أضف 3 بطاقات", "Ajouter 3 cartes", "カードを3枚追加する", "Füge 3 Karten hinzu", "카드 3 장 추가", "3 कार्ड जोड़ें", "添加3張牌",
            "Добавьте 3 карты", "3 kart ekle", "Thêm 3 thẻ", "3 کارڈ شامل کریں", "Додайте 3 карти", "اضافه کردن 3 کارت ", "เพิ่มไพ่ 3 ใบ", "Додајте 3 картице", "Προσθέστε 3 κάρτες",
            "Adăugați 3 cărți", "3 lap hozzáadása", "Přidejte 3 karty", "Pridėti 3 korteles", "Дадаць 3 карты", "Dodaj 3 karty", "Добавете 3 карти", "Aggiungi 3 carte"
        },
        {
            "413", "add a Joker", "Añadir un Joker", "Adicione um Coringa", "أضف جوكر", "Ajouter un joker", "ジョーカーを追加", "Fügen Sie einen Joker hinzu", "조커 추가", "एक जोकर जोड़ें", "添加一個小丑",
            "Добавить Джокер", "Joker ekle", "Thêm một Joker", "ایک جوکر شامل کریں", "Додайте джокера", "یک جادوگر را اضافه کنید", "เพิ่มโจ๊กเกอร์", "Додајте Јокер", "Προσθέστε έναν Τζόκερ",
            "Adăugați un Joker", "Joker hozzáadása", "Přidat Joker", "Pridėti „Joker“", "Дадаць джокер", "Dodaj Jokera", "Добавете джокер", "Aggiungi un Joker"
        },
        {
            "414", "wild card", "Comodín", "Carta Selvagem", "وايلد كارد", "Wild Card", "ワイルドカード", "Wild Card", "와일드 카드", "वाइल्ड कार्ड", "外卡", "Wild Card", "Wild Card", "Thẻ hoang dã",
            "وائلڈ کارڈ", "Wild Card", "کارت وحشی", "ไวลด์การ์ด", "Вилд Цард", "Μπαλαντέρ", "Cardul Wild", "Vadkártya", "Divoká karta", "Laukinės kortelės", "Дзікія карты", "Dzika karta", "Wild Card",
            "Wild Card"
        },
        {
            "415", "fireworks", "Fuegos artificiales", "Fogos de artifício", "العاب ناريه", "Feux d'artifice", "花火", "Feuerwerk", "불꽃", "पटाखे", "煙花", "Фейерверк", "Havai fişek", "bắn pháo hoa",
            "آتش بازی", "Феєрверк", "آتش بازی", "ดอกไม้ไฟ", "Фиреворкс", "Πυροτεχνήματα", "Focuri de artificii", "Tűzijáték", "Ohňostroj", "Fejerverkai", "Феерверк", "Fajerwerki", "Фойерверки",
            "Fuochi d'artificio"
        },
        {
            "416", "undo", "Deshacer", "Desfazer", "فك", "annuler", "元に戻す", "Rückgängig machen", "끄르다", "पूर्ववत करें", "解開", "расстегивать", "Geri alma", "Hủy bỏ", "واپس کریں", "Скасувати", "لغو",
            "แก้", "Ундо", "Ξεκάνω", "Anula", "kibont", "vrátit", "Atšaukti", "Адмяніць", "Cofnij", "премахвам", "Disfare"
        },
        {
            "417", "add 5 cards", "Añadir 5 tarjetas", "Adicione 5 cartas", "أضف 5 بطاقات", "Ajouter 5 cartes", "カードを5枚追加する", "Addiere 5 Karten", "5 장의 카드 추가", "5 कार्ड जोड़ें", "添加5張牌",
            "Добавить 5 карт", "5 kart ekle", "Thêm 5 thẻ", "5 کارڈ شامل کریں", "Додайте 5 карт", "اضافه کردن 5 کارت", "เพิ่ม 5 ใบ", "Додајте 5 карата", "Προσθέστε 5 κάρτες", "Adăugați 5 cărți",
            "5 lap hozzáadása", "Přidejte 5 karet", "Pridėti 5 korteles", "Дадаць 5 карт", "Dodaj 5 kart", "Добавете 5 карти", "Aggiungi 5 carte"
        },
        {
            "418", "Time's Up", "Se acabó el tiempo", "Acabou o tempo", "انتهى الوقت", "Le temps est écoulé", "時間切れ", "Die Zeit ist um", "시간의 최대", "समय पूर्ण हुआ", "時間到", "Время вышло",
            "Süre doldu", "Hết giờ rồi", "وقت ختم", "Час вийшов", "زمان به پایان رسیده است", "หมดเวลา", "Време је истекло", "ΤΕΛΟΣ ΧΡΟΝΟΥ", "Timpul a expirat", "Az idő lejárt", "Čas vypršel",
            "Laikas baigėsi", "Час уверх", "Koniec czasu", "Времето изтече", "Tempo scaduto"
        },
        {
            "419", "Complete quests and get awesome rewards!", "¡Completa la búsqueda y obtén increíbles recompensas!", "Complete a missão e receba recompensas incríveis!",
            "السعي الكامل والحصول على مكافآت رهيبة!", "Terminez la quête et obtenez des récompenses géniales!", "クエストを完了し、素晴らしい報酬を得ましょう！", "Schließe die Quest ab und erhalte tolle Belohnungen!",
            "퀘스트를 완료하고 멋진 보상을 받으십시오!", "पूर्ण खोज और भयानक पुरस्कार प्राप्त करें!", "完成任務並獲得驚人的獎勵！", "Завершите квест и получите потрясающие награды!",
            "Görevi tamamla ve muhteşem ödüller kazan!", "Hoàn thành nhiệm vụ và nhận phần thưởng tuyệt vời!", "مکمل تلاش کریں اور زبردست انعام حاصل کریں!", "Повне квест і отримати дивовижні нагороди!",
            "تلاش کامل و دریافت پاداش عالی!", "ทำภารกิจให้สำเร็จและรับรางวัลสุดยอดเยี่ยม!", "Завршите потрагу и добијте одличне награде!", "Ολοκληρώστε την αναζήτηση και κερδίστε εκπληκτικές ανταμοιβές!",
            "Căutați complet și obțineți recompense minunate!", "Teljes küldetés és félelmetes jutalmak!", "Kompletní quest a získat úžasné odměny!", "Užbaigti Quest ir gauti nuostabų atlygį!", "Поўны квэст і атрымлівай дзіўныя ўзнагароды!",
            "Ukończ zadanie i zdobądź niesamowite nagrody!", "Пълна задача и да получите страхотни награди!", "Completa la missione e ottieni fantastici premi!"
        },
        {
            "420", "End Game", "Juego final", "Jogo final", "نهاية اللعبة", "Fin du jeu", "ゲーム終了", "Spiel beenden", "게임 종료", "अंत खेल", "結束遊戲", "Конец игры", "Oyunu bitir", "Kết thúc trò chơi", "آخر کھیل",
            "Кінець гри", "پایان بازی", "จบเกม", "Енд Гаме", "Τέλος παιχνιδιού", "Sfârșitul jocului", "Játék befejezése", "Konec hry", "Baigti žaidimą", "Канец гульні", "Zakończ grę", "Край на играта",
            "Fine del gioco"
        }
    };
}
