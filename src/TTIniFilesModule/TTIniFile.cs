/*
 * Keeps key=value settings in memory as an ordered list of records and can write them back to the
 * file they came from. The constructor fills the list from the file through AddRecord, and the
 * typed Write methods also go through AddRecord, so there is at most one record per trimmed key.
 * The typed Read methods search the list for the key and fall back to the caller's default.
 * SaveToFile rewrites the file from the list only while the stored path is set and I/O has not
 * failed.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
namespace TTIniFilesModule
{
    /// <summary>
    /// Информационная запись для файла настроек
    /// </summary>
    public class KeyValueRecord
    {
        /// <summary>
        /// Stored trimmed by AddRecord and never empty.
        /// </summary>
        public string Key { set; get; }
        /// <summary>
        /// Stored exactly as given, so "a = 5" yields the value " 5" with its leading space.
        /// </summary>
        public string Value { set; get; }
    }
    /// <summary>
    /// Файл настроек формата ключ=значение
    /// </summary>
    class TTIniFile
    {
        private List<KeyValueRecord> KeyValueList; //Массив запасей для хранения конфигурации
        private CultureInfo invC = CultureInfo.InvariantCulture; //Инварианая культура
        private String SIniFilePath = ""; //Путь к файлу конфигурации
        private Boolean SIOCtrl = true; //Разрешены ли операции ввода-вывода
        /// <summary>
        /// конструктор (зарузка файла настроек)
        /// </summary>
        /// <param name="spath"></param>
        public TTIniFile(String spath)
        {

            KeyValueList = new List<KeyValueRecord>();
            // A missing file is not an error: the list stays empty, and the path is kept so that
            // the first SaveToFile creates the file.
            if (File.Exists(spath))
            {
                try
                {
                    string[] lines = File.ReadAllLines(spath);

                    int st = -1;
                    string aKey = "";
                    string aValue = "";
                    foreach (string l in lines)
                    {
                        // The line is split at the first '=', so "a=b=c" gives key "a" and value
                        // "b=c". Lines with no '=' are skipped and are not written back on save.
                        st = l.IndexOf('=');
                        if (st >= 0)
                        {
                            aKey = l.Substring(0, st);
                            aValue = l.Substring(st + 1, l.Length - st - 1);
                            // A key that appears again in the file overwrites the earlier value
                            // but keeps its first position in the list.
                            AddRecord(aKey, aValue);
                        }
                    }

                    SIniFilePath = spath;
                }
                catch
                {
                    // With the flag cleared and the path still empty, SaveToFile does nothing, so
                    // a half-read file cannot overwrite the original.
                    SIOCtrl = false;
                    new IOException("Не удалось загрузить файл настроек " + spath);
                }
            }
            else
            {
                SIniFilePath = spath;
            }
        }
        /// <summary>
        /// Добавление значения в список
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        public void AddRecord(String sKey, String sValue)
        {
            String Key = sKey.Trim();
            // Empty or whitespace-only keys are dropped, so a line such as "=x" adds nothing.
            if (Key != "")
            {
                Boolean IsNew = true;
                // A linear search keeps insertion order and makes each key unique. The cost grows
                // with the number of records.
                for (int i = 0; i < KeyValueList.Count(); i++)
                {
                    if (KeyValueList[i].Key == Key)
                    {
                        KeyValueList[i].Value = sValue;
                        IsNew = false;
                        break;
                    }
                }
                if (IsNew)
                {
                    KeyValueList.Add(new KeyValueRecord { Key = Key, Value = sValue });
                }
            }
        }
        /// <summary>
        /// Запись файла настроек
        /// </summary>
        public void SaveToFile()
        {
            // The path is empty only when loading threw. The flag is also cleared by an earlier
            // failed save, after which later calls return quietly.
            if ((SIOCtrl) && (SIniFilePath != ""))
            {
                int vLength = KeyValueList.Count();
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < vLength; i++)
                {
                    // Records come out in list order, one "Key=Value" per line, using
                    // Environment.NewLine as the line ending.
                    stringBuilder.AppendLine(KeyValueList[i].Key + "=" + KeyValueList[i].Value);
                }
                try
                {
                    File.WriteAllText(SIniFilePath, stringBuilder.ToString());
                }
                catch (Exception e)
                {
                    // After this failure every later SaveToFile call is skipped. The cause is kept
                    // as the inner exception.
                    SIOCtrl = false;
                    throw new IOException("Не удалось сохранить файл настроек " + SIniFilePath, e);
                }
            }
        }
        /// <summary>
        /// Получение списка ключей
        /// </summary>
        /// <returns></returns>
        public string[] GetKeyList()
        {
            int vLength = KeyValueList.Count();
            // A new array is built on each call, so changing it does not touch the stored keys.
            string[] keylist = new string[vLength];
            for (int i = 0; i < vLength; i++)
            {
                keylist[i] = KeyValueList[i].Key;
            }
            return keylist;
        }
        /// <summary>
        /// Запись текстового значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        public void WriteString(String aKey, String aValue)
        {
            AddRecord(aKey, aValue);
        }
        /// <summary>
        /// Чтение текстового значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public String ReadString(String aKey, String defaultValue)
        {
            String result = "";
            Boolean IsNew = true;
            for (int i = 0, Length = KeyValueList.Count(); i < Length; i++)
            {
                // The key is compared as given, case-sensitive and untrimmed, while stored keys
                // are trimmed. A lookup for " a" therefore misses a record stored as "a".
                if (KeyValueList[i].Key == aKey)
                {
                    result = KeyValueList[i].Value;
                    IsNew = false;
                    break;
                }
            }
            if (IsNew)
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Запись целочисленного значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        public void WriteInteger(String aKey, int aValue)
        {
            // Formats with the current culture, which matches the int.TryParse call in
            // ReadInteger.
            AddRecord(aKey, aValue.ToString());
        }
        /// <summary>
        /// Чтение целочисленного значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int ReadInteger(String aKey, int defaultValue)
        {
            int result = 0;
            int itmp = 0;
            Boolean IsNew = true;
            for (int i = 0, Length = KeyValueList.Count(); i < Length; i++)
            {
                if (KeyValueList[i].Key == aKey)
                {
                    // With the default integer style, surrounding whitespace is allowed, so " 5"
                    // reads as 5. Text such as "5.0" or a value outside the int range gives
                    // defaultValue.
                    if (int.TryParse(KeyValueList[i].Value, out itmp))
                    {
                        result = itmp;
                    }
                    else
                    {
                        result = defaultValue;
                    }
                    IsNew = false;
                    break;
                }
            }
            if (IsNew)
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Чтение целочисленного значения в диапазоне
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="defaultValue"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public int ReadIntegerInRange(String aKey, int defaultValue, int minValue, int maxValue)
        {
            // A missing or unparsable key gives defaultValue, and that default is then clamped
            // like any stored value.
            int result = ReadInteger(aKey, defaultValue);
            // Reversed bounds are swapped. With min 10, max 1 and a stored 15, the range becomes
            // 1..10 and the result is 10.
            if (minValue > maxValue)
            {
                int vswap = minValue;
                minValue = maxValue;
                maxValue = vswap;
            }
            if (result < minValue)
            {
                result = minValue;
            }
            else if (result > maxValue)
            {
                result = maxValue;
            }
            return result;
        }
        /// <summary>
        /// Запись вещественного значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        public void WriteDouble(String aKey, double aValue)
        {
            // The invariant culture always writes '.' as the decimal separator, so the file reads
            // back the same whatever the machine's culture.
            AddRecord(aKey, aValue.ToString(invC));
        }
        /// <summary>
        /// Чтение вещественного значения
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public double ReadDouble(String aKey, double defaultValue)
        {
            double result = 0;
            double itmp = 0;
            Boolean IsNew = true;
            for (int i = 0, Length = KeyValueList.Count(); i < Length; i++)
            {
                if (KeyValueList[i].Key == aKey)
                {
                    // NumberStyles.Number allows a sign, a decimal point and thousands separators,
                    // and AllowExponent reads back what WriteDouble writes in exponent form, such
                    // as "1E-05".
                    if (double.TryParse(KeyValueList[i].Value, NumberStyles.Number | NumberStyles.AllowExponent, invC, out itmp))
                    {
                        result = itmp;
                    }
                    else
                    {
                        // A key that is present but unparsable gives defaultValue, just as a
                        // missing key does.
                        result = defaultValue;
                    }
                    IsNew = false;
                    break;
                }
            }
            if (IsNew)
            {
                result = defaultValue;
            }
            return result;
        }

    }
}
