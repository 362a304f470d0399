/*
 * Builds a Cloud2 products page on the first Index call: a tall panel, a back image, a title, two
 * underlined link texts, a long bilingual description and a closing link, each created through a
 * GO call that receives the page key. The stage field works as a small state machine: null before
 * the first build, Visible while shown and Closed after Close. Because of it, repeated Index calls
 * never repeat the creation calls. InitPage has to run before the first Index, because every
 * position is an offset from _x, _y and _z taken at build time.
 */
using System;
using UnityEngine;

public class PageCloud2Products
{
    /// <summary>
    /// Every GO call on this page is given this key, and Close and Restore pass the same key to
    /// GO.CloseGObyKey and GO.RestoreGObyKey.
    /// </summary>
    static String key = "PageCloud2Products";

    /// <summary>
    /// Only this class assigns stage, and only to null, "Visible" or "Closed"; any other value
    /// would make Index do nothing.
    /// </summary>
    static string stage;
    public static float _x;
    public static float _y;
    public static float _z;

    /// <summary>
    /// Restore never reads these coordinates, so calling InitPage after the first build changes
    /// nothing this class has already placed.
    /// </summary>
    public static void InitPage(float x, float y, float z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    public static void Index()
    {
        // The early return means repeated Index calls while the page is shown leave it untouched.
        if (stage == "Visible") return;
        // A closed page goes through Restore; only the null stage reaches the creation calls.
        if (stage == "Closed") Restore();
        else if (stage == null)
        {//первый запуск. !Страницу, созданную единожды, далее следует восстанавливать из памяти.
            // The panel is 29 units high, against 10 on the card page, because the content here
            // runs from the title at _y + 12.3 down to the last link at _y - 14.
            GO.AddPanel("panelCloud2Products", 10.0f, 29.0f, new Vector3(_x - 1.8f, _y - 16.0f, _z + 0.1f), key); //посдледняя координата - глубина, для остальных панелей должно быть (_z+0.2f)

            //Кнопка назад
            GO.Back("imageBackCloud2Products", "PageProducts", new Vector3(_x - 1.5f, _y + 12.0f, _z), key);

            //Заголовок
            GO.AddText("textCloud2Products", "Cloud2 products\nПродукція для Хмари2", GO.ColorBlue, 16, new Vector3(_x - 1.0f, _y + 12.3f, _z), key);

            string s = "TORRORIO виділяє окрему Хмару2 під сторонні бізнес-проєкти.\nTORRORIO allocates a separate Cloud2 for third - party business projects.";
            // The run of underscores has a line break at the same place as the text, one run per
            // text line; the null argument is passed the same way for every underlined text on
            // this page.
            GO.AddTextUnderlineLink("textHttpCloud2Products1", s, "__________________________________________________\n________________________________________________________", GO.ColorBlue, 14, new Vector3(_x - 1.5f, _y + 11.3f, _z), null, key);
            string s2 = "Вхід в Cloud2 https://portal.example/Cloud2";
            // Placed 0.8 below the first link text, leaving room for that two-line text above it.
            GO.AddTextUnderlineLink("textHttpCloud2", s2, "_________________________________", GO.ColorBlue, 14, new Vector3(_x - 1.5f, _y + 10.5f, _z), null, key);

            // The whole description is one concatenated string drawn by a single AddText call at
            // size 13, so its height depends on its line count, which nothing here measures.
            string s3 = "<i>About Cloud2 Про Хмару2</i>\n\n" +
                                   "Хмара2 розгорнута в домені https://portal.example\nCloud2 is deployed in domain https://portal.example\n\n" +
                                   "Хмара2 забезпечує автентифікацію, авторизацію Клієнта та створення\n" +
                                   "захищеного каналу обміну даними з Джерелом.\n" +
                                   "Cloud2 provides Client authentication, Client authorization and creation of\n" +
                                   "a secure communication channel with the Source.\n\n" +
                                   "Клієнт замовляє дані, Джерело їх формує і видає.\n" +
                                   "The Client orders the data, the Source generates and issues them.\n\n" +
                                   "Хмара2 не фіксує дані в домені.\n" +
                                   "Cloud2 does not capture data in the domain.\n\n" +
                                   "Хмара2 публікує список всіх підключених Джерел,\n" +
                                   "Клієнти мають можливість вибирати Джерело по найменуванню.\n" +
                                   "Cloud2 publishes a list of all connected Sources,\n" +
                                   "Clients have the opportunity to select the Source by name.\n\n" +
                                   "По створеному захищеному каналу Хмара2 передає в Джерело перевірений\n" +
                                   "логін Клієнта, по якому Джерело може провести додаткову авторизацію.\n" +
                                   "On the created protected channel Cloud2 transfers to the Source the checked\n" +
                                   "login of the Client on which the Source can carry out additional authorization.\n\n" +
                                   "В якості Клієнта, TORRORIO може запропонувати замовнику вже створені\n" +
                                   "Win-, Unity-, Web-додатки.\n" +
                                   "As a Client, TORRORIO can offer the customer already created\n" +
                                   "Win-, Unity-, Web-applications.\n" +
                                   "Додатково, можна замовити розвиток вже існуючих додатків,\n" +
                                   "або створення нових.\n" +
                                   "Additionally, you can order the development of existing applications\n" +
                                   "or the creation of new ones.\n\n" +
                                   "TORRORIO може передати замовнику шаблони для створення своїх Клієнтів.\n" +
                                   "TORRORIO can provide the customer with templates for creating its Clients.\n\n" +
                                   "В якості Джерела, TORRORIO може запропонувати додатки та Win-сервіси для\n" +
                                   "доступу до ресурсів комп’ютера (сервера) замовника.\n" +
                                   "As a Source, TORRORIO can offer applications and Win-services to\n" +
                                   "access the computer resources (server) of the customer.\n\n" +
                                   "Windows-сервіс SrvTORRORIO забезпечує роботу, керування та\n" +
                                   "оновлення наступного:\n" +
                                   "The Windows service SrvTORRORIO provides operation, management and\n" +
                                   "updating of the following:\n\n" +
                                   " - Prc-сутність, періодичні dll запуски в окремому домені Windows-сервіса;\n" +
                                   " - Prc-essence, periodic dll launches in a separate domain of the Windows service;\n\n" +
                                   " - Job-сутність, разові exe запуски в окремих доменах Windows-сервіса;\n" +
                                   " - Job-essence, one-time exe starts in separate domains of the Windows service;\n\n" +
                                   " - S-сутність, разові dll запуски в домені Windows-сервіса;\n" +
                                   " - S-essence, one-time dll launches in the domain of the Windows service;\n\n" +
                                   " - Cns-сутність, консольний додаток для автозапуску з правами\n" +
                                   "   користувача комп’ютера.\n" +
                                   " - Cns-essence, a console application for autorun with\n" +
                                   "   computer user rights.\n\n" +
                                   "TORRORIO може передати замовнику шаблони для створення своїх сутностей.\n" +
                                   "TORRORIO can provide the customer with templates for creating its essences.\n\n" +
                                   "Запропоновані технології дають можливість об’єднати ресурси вашого\n" +
                                   "комп’ютера (сервера) як Джерела з ресурсами Хмари2.\n" +
                                   "The proposed technologies make it possible to combine the resources\n" +
                                   "of your computer (server) as Sources with resources of Cloud2.\n\n" +
                                   "Хмара2 дає можливість створювати різноманітні бізнес-мережі з доступом\n" +
                                   "по публічному найменуванню Джерела.\n" +
                                   "Cloud2 allows you to create a variety of business networks with access to\n" +
                                   "the public name of the Source.\n\n" +
                                   "Можливе використання протоколу http: (порт 80). В цьому випадку\n" +
                                   "використовуються вбудовані в Хмару2 механізми захисту.\n" +
                                   "It is possible to use the http: protocol(port 80). In this case,\n" +
                                   "protection mechanisms built into Cloud2 are used.";
            // Starts 0.5 under the second link, at _y + 10, and runs downward; the closing link's
            // fixed offset of _y - 14 has to be moved by hand if lines are added to the
            // description, or the two overlap.
            GO.AddText("textAbout", s3, GO.ColorBlue, 13, new Vector3(_x - 2.0f, _y + 10.0f, _z), key);

            string s4 = "https://portal.example/Cloud2Products";
            // This is the last object on the page; its y of _y - 14 marks the bottom of the
            // content.
            GO.AddTextUnderlineLink("textHttpCloud2Products2", s4, "_____________________________", GO.ColorBlue, 14, new Vector3(_x - 1.5f, _y - 14.0f, _z), null, key);

            // Set only after every object exists, so the next Index takes the early return.
            stage = "Visible";
        }
    }
    public static void Close()
    {
        // Close on a page that was never built or is already closed does nothing.
        if (stage == "Visible")
        {
            GO.CloseGObyKey(key);
            stage = "Closed";
        }
    }
    /// <summary>
    /// Reached only from Index when stage is Closed.
    /// </summary>
    static void Restore()
    {
        GO.RestoreGObyKey(key);
        stage = "Visible";
    }
}
