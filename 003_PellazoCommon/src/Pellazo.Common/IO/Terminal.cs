using System.Globalization;
using Pellazo.Common.Resources;
using Pellazo.Common.Validation;
using static System.Console;
using static Pellazo.Common.Numerics.Int32Extensions;

namespace Pellazo.Common.IO;

/// <summary>
/// Provides methods and properties for general interaction with a console / terminal.
/// </summary>
public static class Terminal
{
    #region Configuration
    
    /// <summary>
    /// Gets or sets the default background color to be used by the terminal.
    /// </summary>
    public static ConsoleColor DefaultBackgroundColor { get; set; } = ConsoleColor.Black;
    
    #region Statement Colors
    
    /// <summary>
    /// Gets or sets the colors for statement text.
    /// </summary>
    public static ColorDefinition StatementColors { get; set; } = new(ConsoleColor.Black, ConsoleColor.Gray);
    
    /// <summary>
    /// Gets or sets the colors for good statement text.
    /// </summary>
    public static ColorDefinition GoodColors { get; set; } = new(
        ConsoleColor.Green, ConsoleColor.White);
    
    /// <summary>
    /// Gets or sets the colors for neutral statement text.
    /// </summary>
    public static ColorDefinition NeutralColors { get; set; } = new(
        ConsoleColor.Black, ConsoleColor.White);
    
    /// <summary>
    /// Gets or sets the colors for bad statement text.
    /// </summary>
    public static ColorDefinition BadColors { get; set; } = new(
        ConsoleColor.Red, ConsoleColor.White);
    
    /// <summary>
    /// Gets or sets the colors for information statement text.
    /// </summary>
    public static ColorDefinition InformationColors { get; set; } = NeutralColors;
    
    /// <summary>
    /// Gets or sets the colors for warning statement text.
    /// </summary>
    public static ColorDefinition WarningColors { get; set; } = new(
        ConsoleColor.Yellow, ConsoleColor.Black);
    
    /// <summary>
    /// Gets or sets the colors for error statement text.
    /// </summary>
    public static ColorDefinition ErrorColors { get; set; } = BadColors;
    
    /// <summary>
    /// Gets or sets the colors for success statement text.
    /// </summary>
    public static ColorDefinition SuccessColors { get; set; } = GoodColors;
    
    /// <summary>
    /// Gets or sets the colors for failure statement text.
    /// </summary>
    public static ColorDefinition FailureColors { get; set; } = BadColors;
    
    #endregion
    
    #region Menu Colors
    
    /// <summary>
    /// Gets or sets the colors for menu text.
    /// </summary>
    public static ColorDefinition MenuColors { get; set; } = new(
        ConsoleColor.DarkCyan, ConsoleColor.White);
    
    #endregion
    
    #region Query Colors
    
    /// <summary>
    /// Gets or sets the colors for query text.
    /// </summary>
    public static ColorDefinition QueryColors { get; set; } = new(ConsoleColor.Black, ConsoleColor.DarkCyan);
    
    /// <summary>
    /// Gets or sets the colors for query input text.
    /// </summary>
    public static ColorDefinition InputColors { get; set; } = new(ConsoleColor.Black, ConsoleColor.Cyan);
    
    #endregion
    
    #region Header/Separator Colors
    
    /// <summary>
    /// Gets or sets the colors for main separator text.
    /// </summary>
    public static ColorDefinition MainSeparatorColors { get; set; } = new(ConsoleColor.White, ConsoleColor.Black);
    
    /// <summary>
    /// Gets or sets the colors for main header text.
    /// </summary>
    public static ColorDefinition MainHeaderColors { get; set; } = MainSeparatorColors;
    
    /// <summary>
    /// Gets or sets the colors for sub separator text.
    /// </summary>
    public static ColorDefinition SubSeparatorColors { get; set; } = new(ConsoleColor.Gray, ConsoleColor.Black);
    
    /// <summary>
    /// Gets or sets the colors for sub header text.
    /// </summary>
    public static ColorDefinition SubHeaderColors { get; set; } = SubSeparatorColors;
    
    #endregion
    
    #region Progress Bar Colors
    
    /// <summary>
    /// Gets or sets the colors for an active console progress bar.
    /// </summary>
    public static ColorDefinition ProgressColors { get; set; } = new(ConsoleColor.DarkGreen, ConsoleColor.Green);
    
    #endregion

    #endregion
    
    #region Terminal Functionality
    
    #region State Handling
    
    // stores console colors that can be restored later
    private static ColorDefinition _storedColors = StatementColors;
    
    /// <summary>
    /// Sets the colors of the console window, storing the current colors to allow reset.
    /// The stored colors will be overwritten if called multiple times without calling <see cref="ResetColors"/> needs
    /// to be called between the calls.
    /// </summary>
    /// <param name="color">The foreground color to set.</param>
    /// <returns>
    /// The <see cref="ColorDefinition"/> object containing the colors prior to invoking the
    /// method.
    /// </returns>
    public static ColorDefinition SetColors(ConsoleColor color) => SetColors(new ColorDefinition(DefaultBackgroundColor, color));
    
    /// <summary>
    /// Sets the colors of the console window, storing the current colors to allow reset.
    /// The stored colors will be overwritten if called multiple times without calling <see cref="ResetColors"/> needs
    /// to be called between the calls.
    /// </summary>
    /// <param name="colors">The colors to set.</param>
    /// <returns>
    /// The <see cref="ColorDefinition"/> object containing the colors prior to invoking the
    /// method.
    /// </returns>
    public static ColorDefinition SetColors(ColorDefinition colors)
    {
        _storedColors = new ColorDefinition(BackgroundColor, ForegroundColor);
        
        BackgroundColor = colors.Background;
        ForegroundColor = colors.Foreground;

        return _storedColors;
    }
    
    /// <summary>
    /// Restores the most recently stored console colors.
    /// </summary>
    /// <returns>
    /// The <see cref="ColorDefinition"/> object containing the colors prior to invoking the
    /// method.
    /// </returns>
    public static ColorDefinition ResetColors()
    {
        ColorDefinition returnColors =  new ColorDefinition(BackgroundColor, ForegroundColor);
        
        BackgroundColor = _storedColors.Background;
        ForegroundColor = _storedColors.Foreground;
        
        return returnColors;
    }

    #endregion

    #region Headers / Footers

    /// <summary>
    /// Initializes components of the terminal. Call this at the start of main().
    /// </summary>
    /// <param name="title">The window title to set.</param>
    public static void Initialize(string? title = null)
    {
        if (title is not null)
            Title = title;
    }

    /// <summary>
    /// Clears all displayed lines from the console window.
    /// </summary>
    public static void Clear() => System.Console.Clear();

    /// <summary>
    /// Writes an empty line.
    /// </summary>
    public static void Empty() => System.Console.WriteLine();
    
    /// <summary>
    /// Gets or sets the keyboard key to be used as menu cancellation key.
    /// </summary>
    public static ConsoleKey CancelKey { get; set; } = ConsoleKey.X;
    
    /// <summary>
    /// Gets or sets the keyboard key to be used as Yes indication.
    /// </summary>
    public static ConsoleKey YesKey { get; set; } =
        CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "de" ? ConsoleKey.J : ConsoleKey.Y;
    
    /// <summary>
    /// Gets or sets the keyboard key to be used as No indication.
    /// </summary>
    public static ConsoleKey NoKey { get; set; } = ConsoleKey.N;

    /// <summary>
    /// Writes an exception to the console (displaying type and message), while also walking down the list of inner
    /// exceptions to give further information to the user.
    /// Do not catch all exceptions just to call this method --- rather use it for where you need it (where exceptions
    /// can be expected, but you want to prevent any program flow breaks or end and where it is to be displayed in
    /// the console).
    /// </summary>
    /// <param name="ex">The exception to write to the console.</param>
    public static void Exception(Exception ex)
    {
        for (Exception? exToWrite = ex; exToWrite is not null; exToWrite = exToWrite.InnerException)
        {
            Error($"{exToWrite.GetType().Name}: {exToWrite.Message}");
        }
    }
    #endregion
    
    #region Headers / Footers

    /// <summary>
    /// Writes a header item with large visibility (Foreground: black, Background: white, separator on top and bottom).
    /// </summary>
    /// <param name="lines">The text to print into the header (line by line).</param>
    public static void MainHeader(params string[] lines)
    {
        MainSeparator();
        HeaderLines(true, MainSeparatorCharacter, lines);
        MainSeparator();
    }
    
    /// <summary>
    /// Writes a header item with small visibility (Foreground: black, Background: gray, separator on top and bottom).
    /// </summary>
    /// <param name="lines">The text to print into the header (line by line).</param>
    public static void SubHeader(params string[] lines)
    {
        SubSeparator();
        HeaderLines(false, SubSeparatorCharacter, lines);
        SubSeparator();
    }
    
    /// <summary>
    /// Writes the specified lines of text and then generates a visual header.
    /// </summary>
    /// <param name="isMainHeader">Whether it is a main header (false implies it is a subheader).</param>
    /// <param name="lines">The text to print into the header (line by line).</param>
    private static void HeaderLines(bool isMainHeader, char separator, params string[] lines)
    {
        foreach (string lineRaw in lines)
        {
            string line = lineRaw;
            string? lineSecond = null;
            if (lineRaw.Length > HeaderMaxContentLength)
            {
                line = lineRaw.Substring(0, HeaderMaxContentLength);
                lineSecond = lineRaw.Substring(HeaderMaxContentLength);
            }
            
            HeaderLine(line, separator, isMainHeader);
            HeaderLine(lineSecond, separator, isMainHeader);
        }
    }
    
    #endregion
    
    #region Queries
    
/// <summary>
    /// Prints the query and waits for user input of one of the specified keys.
    /// </summary>
    /// <param name="query">The query to present to the user.</param>
    /// <param name="expectedKeys">The expected keys. Keys not contained in this array will lead to a failure message.</param>
    /// <returns>The key entered.</returns>
    public static ConsoleKey QueryKey(
        string? query,
        ConsoleKey[]? expectedKeys = null)
    {
        ConsoleKey key;
        
        while (true)
        {
            if (query is not null)
                WriteLine(query, QueryColors);
            
            // Indicate possible keys
            if (expectedKeys != null)
            {
                Write("(", QueryColors);
                for (int i = 0; i < expectedKeys.Length; i++)
                {
                    // Write each key
                    Write(expectedKeys[i].ToString(), QueryColors);
            
                    // If this is not the last key, write a separator
                    if (i < expectedKeys.Length - 1)
                    {
                        Write(",", QueryColors);
                    }
                }
                Write(")", QueryColors);
            }

            Write("> ", QueryColors);

            SetColors(InputColors);
            key = ReadKey().Key;
            ResetColors();
            Empty();

            if (expectedKeys == null || expectedKeys.Contains(key))
                break;

            Failure(InvalidInputMessage);
        }
        
        return key;
    }

    /// <summary>
    /// Prints the query and waits for user input of a line that passes the specified validation.
    /// </summary>
    /// <param name="query">The query to present to the user.</param>
    /// <param name="validationType">The type of string validation to be performed on the input.</param>
    /// <returns>The line entered.</returns>
    public static string QueryLine(string? query, StringValidator.ValidationType validationType = StringValidator.ValidationType.None)
    {
        string line;
        
        while (true)
        {
            if (query is not null)
                WriteLine(query, QueryColors);
            
            Write("> ", QueryColors);

            SetColors(InputColors);
            line = ReadLine() ?? string.Empty;
            ResetColors();

            if (line.Validate(validationType, out string? message))
                break;
            
            Failure(message!);
        }
        
        return line;
    }
    
    /// <summary>
    /// Prints the query and waits for key input.
    /// </summary>
    public static void QueryAnyKey(string query)
    {
        if (query != null)
            WriteLine(query, QueryColors);
        
        ReadKey();
        Empty();
    }

    /// <summary>
    /// Prints the query and waits for user input of Yes or No.
    /// </summary>
    /// <param name="query">The query to present to the user.</param>
    /// <returns>Whether Yes was entered (true -> Yes, false -> No).</returns>
    public static bool QueryYesNo(string query) => QueryKey(query, [YesKey, NoKey]) == YesKey;
    #endregion
    
    #region Menu

    private static ConsoleKey _currentMenuKey = ConsoleKey.A;

    /// <summary>
    /// Gets or sets the menu cancel text to be used.
    /// </summary>
    public static string CancelText { get; set; } = Localization.CancelLabel;

    /// <summary>
    /// Gets or sets the text to present to the user when they enter an input to a query that does not meed the
    /// specifications. 
    /// </summary>
    public static string InvalidInputMessage { get; set; } = Localization.InvalidInputMessage;

    /// <summary>
    /// Prints a menu header and initializes values for item count and output.
    /// </summary>
    /// <param name="header">The header. Null to skip.</param>
    public static void StartMenu(string? header = null)
    {
        if (header != null)
            Information(header);

        _currentMenuKey = ConsoleKey.A;
    }

    /// <summary>
    /// Prints the menu item.
    /// </summary>
    /// <param name="caption">The caption.</param>
    /// <returns>The key identifying the menu item.</returns>
    public static ConsoleKey MenuItem(string caption)
    {
        ConsoleKey key = _currentMenuKey;
        MenuLine(key, caption);
        _currentMenuKey++;
        return key;
    }

    /// <summary>
    /// Prints the menu items.
    /// </summary>
    /// <param name="captions">The captions.</param>
    /// <returns>The keys identifying the menu items (in same order).</returns>
    public static ConsoleKey[] MenuItems(params string[] captions)
    {
        List<ConsoleKey> keys = [];
        foreach(string caption in captions)
            keys.Add(MenuItem(caption));

        return keys.ToArray();
    }

    /// <summary>
    /// Completes the menu and awaits user input of a menu item key.
    /// </summary>
    /// <param name="includeCancel">Whether to include a cancel option.</param>
    /// <param name="query">The query to present to the user. Null if to auomatically generate.</param>
    /// <param name="cancelText">The text to display for the cancel option. Null to use <see cref="CancelText"/>.</param>
    /// <returns>The key of the selected menu item.</returns>
    public static ConsoleKey EndMenu(bool includeCancel = true, string? query = null, string? cancelText = null)
    {
        List<ConsoleKey> keys = [];
        for(ConsoleKey key = ConsoleKey.A; key < _currentMenuKey; key++)
            keys.Add(key);

        if (includeCancel)
        {
            MenuLine(CancelKey, cancelText ?? CancelText);
            keys.Add(CancelKey);
        }

        return QueryKey(query, keys.ToArray());
    }

    /// <summary>
    /// Prints a menu of the enum values.
    /// </summary>
    /// <param name="header">The header. Null to skip.</param>
    public static T? Menu<T>(string? header = null, bool includeCancel = true, string? query = null, string? cancelText = null)
        where T : struct, Enum
    {
        T[] values = (T[])Enum.GetValues(typeof(T));
        StartMenu(header);
        foreach (T value in values)
            MenuItem(value.ToString());

        ConsoleKey key = EndMenu(includeCancel, query, cancelText);
        if (key == CancelKey)
            return default;

        int index = (int)key - (int)ConsoleKey.A;
        return values[index];
    }

    #endregion
    
    #region Progress Bar

    /// <summary>
    /// Writes a progress bar for the specified progress values. A length of <paramref name="maximum"/> should match the
    /// values passed for <paramref name="current"/>.
    /// </summary>
    /// <param name="current">The value for the current progress (e.g. 5).</param>
    /// <param name="maximum">The maximum that should be reached (e.g. 100).</param>
    /// <param name="prefix">The text to print before the progress values.</param>
    /// <param name="suffix">The text to print after the progress values.</param>
    /// <param name="autoSuffix">Whether to append a visual progress bar filling the remaining width.</param>
    public static void Progress(int current, int maximum, string? prefix = null, string? suffix = null, bool autoSuffix = true)
    {
        string text;

        if (prefix is null)
            text = string.Empty;
        else
            text = prefix + " ";
        
        text += $"{current:N0} / {maximum:N0} ";
        
        if (suffix is not null)
            text += suffix;

        if (autoSuffix && maximum != 0)
        {
            int maxSize = WindowWidth - text.Length;
            double progress = (double)current / maximum;
            int size = (int)Math.Round(maxSize * progress);
            text = text.PadRight(text.Length + size - 1, '.');
            
            if (size == maxSize)
            {
                text += "!";
            }
            else if (size.IsEven())
            {
                text += "\\";
            }
            else
            {
                text += "/";
            }
        }

        CursorLeft = 0;
        Write(text.PadRight(WindowWidth), ProgressColors);
    }

    #endregion
    
    #region Internal Methods

    // Basic color handling methods
    private static void Write(string message, ColorDefinition colors)
    {
        SetColors(colors);
        System.Console.Write(message);
        ResetColors();
    }
    private static void WriteLine(string message, ColorDefinition colors, bool fullWidth = false)
    {
        if (fullWidth)
            message = message.PadRight(WindowWidth - CursorLeft, ' ');

        SetColors(colors);
        System.Console.WriteLine(message);
        ResetColors();
    }
    
    /// <summary>
    /// Prints a header or menu header line.
    /// </summary>
    /// <param name="line">The line to write.</param>
    /// <param name="separator">The separator character.</param>
    /// <param name="isMainHeader">
    /// Whether to use the main header colors (true => main, false =>
    /// sub).
    /// </param>
    private static void HeaderLine(string? line, char separator, bool isMainHeader)
    {
        if (line is null)
            return;

        ColorDefinition color = isMainHeader ? MainHeaderColors : SubHeaderColors;
        
        Write($"{separator} ", color);
        Write(line.PadRight(WindowWidth - 4), color);
        Write($" {separator}", color);
        
        Empty();
    }
    
    /// <summary>
    /// Gets the maximum length a single header/menu header content line can have without exceeding the width of the
    /// current console.
    /// </summary>
    private static readonly int HeaderMaxContentLength = WindowWidth - 4;

    /// <summary>
    /// Gets the width of the console, or 80 where the console reports no usable width.
    /// </summary>
    private static int WindowWidth => Console.WindowWidth < 5 ? 80 : Console.WindowWidth;
    
    /// <summary>
    /// Prints a menu line.
    /// </summary>
    /// <param name="key">The Key that activates the item.</param>
    /// <param name="caption">The item's caption.</param>
    private static void MenuLine(ConsoleKey key, string caption)
    {
        Write(key.ToString(), MenuColors);
        Write(". ", MenuColors);
        WriteLine(caption, MenuColors, true);
    }
    #endregion
    
    #region Public Text Printing
    
    /// <summary>
    /// Writes the message with statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Statement(string message) => WriteLine(message, StatementColors);
    
    /// <summary>
    /// Writes the message with good statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Good(string message) => WriteLine(message, GoodColors);

    /// <summary>
    /// Writes the message with neutral statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Neutral(string message) => WriteLine(message, NeutralColors);
    
    /// <summary>
    /// Writes the message with bad statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Bad(string message) => WriteLine(message, BadColors);

    /// <summary>
    /// Writes the message with information statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Information(string message) => WriteLine(message, InformationColors);

    /// <summary>
    /// Writes the message with warning statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Warning(string message) => WriteLine(message, WarningColors);

    /// <summary>
    /// Writes the message with error statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Error(string message) => WriteLine(message, ErrorColors);
    
    /// <summary>
    /// Writes the message with success statement colors.
    /// </summary> 
    /// <param name="message">The message to print.</param>
    public static void Success(string message) => WriteLine(message, SuccessColors);

    /// <summary>
    /// Writes the message with failure statement colors. 
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void Failure(string message) => WriteLine(message, FailureColors);
    
    #endregion
    
    #region Public Element Printing

    /// <summary>
    /// Prints a whole line of the main separator character.
    /// </summary>
    public static void MainSeparator()
        => WriteLine(string.Empty.PadRight(WindowWidth, MainSeparatorCharacter), MainSeparatorColors);

    /// <summary>
    /// Prints a whole line of the sub separator character.
    /// </summary>
    public static void SubSeparator()
        => WriteLine(string.Empty.PadRight(WindowWidth, SubSeparatorCharacter), SubSeparatorColors);
    
    /// <summary>
    /// Gets or sets the character to be used for the main separator lines.
    /// </summary>
    public static char MainSeparatorCharacter { get; set; } = '=';
    
    /// <summary>
    /// Gets or sets the character to be used for the sub separator lines.
    /// </summary>
    public static char SubSeparatorCharacter { get; set; } = '-';

    #endregion
    
    #region Public Text Printing without UseLine
    
    /// <summary>
    /// Writes the message with statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialStatement(string message) => Write(message, StatementColors);
    
    /// <summary>
    /// Writes the message with good statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialGood(string message) => Write(message, GoodColors);

    /// <summary>
    /// Writes the message with neutral statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialNeutral(string message) => Write(message, NeutralColors);
    
    /// <summary>
    /// Writes the message with bad statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialBad(string message) => Write(message, BadColors);

    /// <summary>
    /// Writes the message with information statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialInformation(string message) => Write(message, InformationColors);

    /// <summary>
    /// Writes the message with warning statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialWarning(string message) => Write(message, WarningColors);

    /// <summary>
    /// Writes the message with error statement colors.
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialError(string message) => Write(message, ErrorColors);
    
    /// <summary>
    /// Writes the message with success statement colors.
    /// </summary> 
    /// <param name="message">The message to print.</param>
    public static void PartialSuccess(string message) => Write(message, SuccessColors);

    /// <summary>
    /// Writes the message with failure statement colors. 
    /// </summary>
    /// <param name="message">The message to print.</param>
    public static void PartialFailure(string message) => Write(message, FailureColors);

    #endregion
    
    /// <summary>
    /// Represents colors to use for the foreground (text) and background.
    /// </summary>
    /// <param name="Background">The background color.</param>
    /// <param name="Foreground">The foreground color.</param>
    public sealed record ColorDefinition(ConsoleColor Background, ConsoleColor Foreground);
    #endregion
}
