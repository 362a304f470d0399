/*
 * Holds static helpers of the nested NN class and declares the IAMemory byte-stream interface.
 * Output reads one value per effector entry through ckbNN. The list helpers convert between an AC
 * value's LstL lists, one typed list per component, and per-sample float or byte vectors. The
 * configuration parsers take a string of the form type:layer-layer-..., split it with SplitConfig
 * and read a layer's count, threshold and shape. The first layer is treated as the receptor layer
 * and the last as the effector layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public partial class TORRORIO
{
    //-----------------------------------ETC

    public sealed partial class NN
    {
        //===================================================================ALG
        ///Existing Algorithms

        /// <summary>
        /// Выходной вектор NN.
        /// </summary>
        /// <returns></returns>
        public List<float> Output()
        {
            // Any failure, including an empty LstL, is rethrown as a new Exception whose message
            // is "Error NN.Output " followed by the original message.
            try
            {
                List<float> vector = new List<float>();
                // Yields one value per entry of the effector list, in its order: the output of
                // LstL[0] in what GetLstL returns for that entry's p.
                foreach (AC.AA a in ckbNN.GetLstEffectorAneuron().LstA)
                    vector.Add(ckbNN.GetLstL(a.p).LstL[0].output);
                return vector;
            }
            catch (Exception ex)
            {
                throw new Exception("Error NN.Output " + ex.Message);
            }
        }
        /// <summary>
        /// Changes the list in place; only exact zeros become -1, so [0, 1, 0.5] turns into [-1, 1,
        /// 0.5].
        /// </summary>
        public static void ToAMVector(List<float> vector)
        {
            //Для нейрона типа AM перевод нулей в отрицательные допустимые значения.
            for (int i = 0; i < vector.Count; i++)
                //если 0, то -1
                if (vector[i] == 0)
                    vector[i] = -1;
        }
        public static float GetMin(List<float> LstFloat)
        {
            // An empty list gives 0 rather than throwing; a null list throws when Count is read.
            float min = LstFloat.Count > 0 ? LstFloat[0] : 0;
            foreach (float f in LstFloat)
                if (f < min) min = f;
            return min;
        }
        public static float GetMax(List<float> LstFloat)
        {
            // Same rule as GetMin: an empty list gives 0.
            float max = LstFloat.Count > 0 ? LstFloat[0] : 0;
            foreach (float f in LstFloat)
                if (f > max) max = f;
            return max;
        }
        public static List<float> Transpose(List<float> matrix, int row, int column)
        {
            //count =row * column; row - строки. Умышленно не контролируем.
            if (matrix == null) return null;

            // Reads the row-major input column by column; for row = 2 and column = 3, [a, b, c, d,
            // e, f] becomes [a, d, b, e, c, f].
            List<float> LstF = new List<float>();

            for (int c = 0; c < column; c++)
                for (int r = 0; r < row; r++)
                    LstF.Add(matrix[column * r + c]);

            return LstF;
        }
        //---------------------------------------Для преобразования векторной алгебры AC в принятые представления.
        //Используется для формирования входного вектора в многослойном перцепроне, который представляет собой набор сэмплов (float) для всех нейронов первого слоя.
        public static List<List<float>> GetLstVectorFloat(AC CLstVector)
        {
            List<List<float>> LstVFloat = new List<List<float>>();

            if (CLstVector == null || CLstVector.LstL.Count == 0) return LstVFloat;

            // The sample count comes from the first component only; if its list is not byte,
            // UInt16, double or float, count stays 0 and an empty result is returned.
            int count = 0;
            if (CLstVector.LstL[0].l is List<byte>)
                count = (CLstVector.LstL[0].l as List<byte>).Count;
            else if (CLstVector.LstL[0].l is List<UInt16>)
                count = (CLstVector.LstL[0].l as List<UInt16>).Count;
            else if (CLstVector.LstL[0].l is List<double>)
                count = (CLstVector.LstL[0].l as List<double>).Count;
            else if (CLstVector.LstL[0].l is List<float>)
                count = (CLstVector.LstL[0].l as List<float>).Count;

            // Builds one float vector per sample index n from element n of every component, so
            // components [1, 2, 3] and [4, 5, 6] give [[1, 4], [2, 5], [3, 6]]; a component of
            // another type is skipped, leaving that vector shorter.
            for (int n = 0; n < count; n++)
            {
                List<float> LstVF = new List<float>();
                foreach (AC.AL CL in CLstVector.LstL)
                {
                    if (CL.l is List<float>)
                        LstVF.Add((CL.l as List<float>)[n]);
                    else if (CL.l is List<double>)
                        LstVF.Add(Convert.ToSingle((CL.l as List<double>)[n]));
                    else if (CL.l is List<UInt16>)
                        LstVF.Add(Convert.ToSingle((CL.l as List<UInt16>)[n]));
                    else if (CL.l is List<byte>)
                        LstVF.Add(Convert.ToSingle((CL.l as List<byte>)[n]));
                }
                LstVFloat.Add(LstVF);
            }

            return LstVFloat;
        }

        /// <summary>
        /// Возвращает список векторов вида AC, полученных из List<List<byte>>
        /// </summary>
        /// <param name="LstVectorByte"></param>
        /// <returns></returns>
        public static AC GetCLstVector(string txt, string note, List<List<byte>> LstVectorByte)
        {
            // Reverse of GetLstVectorFloat for bytes: each input vector is one sample, and
            // component i of the result collects element i of every sample.
            AC CLstV = new AC() { text = txt, t = "LstV", n = note };

            // Null or empty input, or an empty first vector, returns the AC with no components.
            if (LstVectorByte == null || LstVectorByte.Count == 0 || LstVectorByte[0].Count == 0) return CLstV;

            // The width comes from the first vector; a shorter later vector throws when indexed.
            int count = LstVectorByte[0].Count;

            //Инициализация CLstV
            for (int i = 0; i < count; i++)
                CLstV.LstL.Add(new AC.AL() { l = new List<byte>() });

            // For [[1, 2], [3, 4], [5, 6]] this fills LstL[0] with [1, 3, 5] and LstL[1] with [2,
            // 4, 6].
            for (int n = 0; n < LstVectorByte.Count; n++)
                for (int i = 0; i < count; i++)
                    (CLstV.LstL[i].l as List<byte>).Add(LstVectorByte[n][i]);

            return CLstV;
        }

        //======================================================ПАРАМЕТРЫ КОНФИГУРАЦИИ
        public static string GetTypeConfig(string config)
        {
            // The type is everything before the first colon, so "T:4-8|0.5-2" gives "T".
            if (config == null || !config.Contains(":")) return null;
            return config.Substring(0, config.IndexOf(':'));
        }
        public static List<string> SplitConfig(string config)
        {
            List<string> lstLayer = new List<string>();

            if (config == null) return lstLayer;

            if (!config.Contains(":")) return lstLayer;

            // Drops the type prefix, then cuts at each '-' whose parenthesis depth is zero, so
            // "T:4-(2-3)-1" gives ["4", "(2-3)", "1"]. The last piece is added after the loop, so
            // a trailing '-' yields an empty last layer.
            StringBuilder sb = new StringBuilder(config.Remove(0, config.IndexOf(':') + 1));
            int n = 0; //счетчик круглых скобок
            int start = 0;
            int index = 0;
            for (index = 0; index < sb.Length; index++)
            {
                if (sb[index] == '(') n++;
                if (sb[index] == ')') n--;
                if (sb[index] == '-' && n == 0)
                {
                    lstLayer.Add(sb.ToString(start, index - start));
                    start = index + 1;
                }
            }
            lstLayer.Add(sb.ToString(start, index - start));
            return lstLayer;
        }
        public static int GetCountConfig(string LayerConfig)
        {
            string s = null;
            if (LayerConfig != null)
            {
                // A '|' is checked before '/': "8|0.5/3x3" gives 8, "9/S" gives 9 and "7" gives 7;
                // a null layer reaches Convert.ToInt32 as null and gives 0.
                if (LayerConfig.Contains("|")) s = LayerConfig.Split('|')[0];
                else if (LayerConfig.Contains("/")) s = LayerConfig.Split('/')[0];
                else s = LayerConfig;
            }
            return Convert.ToInt32(s);
        }
        public static string GetLayerConfig(string config, int nlayer)
        {
            // This and the other layer lookups rely on SplitConfig; a config without ':' gives an
            // empty list, and the index then throws ArgumentOutOfRangeException.
            return SplitConfig(config)[nlayer];
        }
        public static string GetEffectorLayerConfig(string config)
        {
            List<string> s = SplitConfig(config);
            return s[s.Count - 1];
        }
        public static int GetCountConfig(string config, int nlayer)
        {
            return GetCountConfig(SplitConfig(config)[nlayer]);
        }
        public static int GetReceptorCountConfig(string config)
        {
            return GetCountConfig(SplitConfig(config)[0]);
        }
        public static int GetEffectorCountConfig(string config)
        {
            List<string> s = SplitConfig(config);
            return GetCountConfig(s[s.Count - 1]);
        }
        public static string GetThresholdConfig(string LayerConfig)
        {
            string s = null;
            // Expects a '|' in the layer: "8|0.5/3x3" and "8|0.5" both give "0.5", and a layer
            // without '|' throws on the index.
            if (LayerConfig.Contains("/"))
                s = LayerConfig.Split('|')[1].Split('/')[0];
            else
                s = LayerConfig.Split('|')[1];
            return s;
        }
        public static string GetReceptorFormConfig(string config)
        {
            return GetFormConfig(SplitConfig(config)[0]);
        }
        public static string GetEffectorFormConfig(string config)
        {
            List<string> s = SplitConfig(config);
            return GetFormConfig(s[s.Count - 1]);
        }
        public static string GetFormConfig(string LayerConfig)
        {
            string s = null;
            // Returns the text between the first and second '/', so "8|0.5/3x3" gives "3x3";
            // without a '/' the result is null.
            if (LayerConfig != null && LayerConfig.Contains("/")) s = LayerConfig.Split('/')[1];
            return s;
        }
        public static string GetFormConfig(string config, int nlayer)
        {
            return GetFormConfig(GetLayerConfig(config, nlayer));
        }
        public static List<int> GetWHDConfig(string config, int nlayer)
        {
            return GetWHD(GetLayerConfig(config, nlayer));
        }
        public static List<int> GetWHD(string par)
        {
            List<int> form = new List<int>();
            if (par != null)
            {
                string strForm = par;
                int count = 0;
                // With a '/', the shape comes from the form text and count from the layer's count;
                // with only a '|', the layer has no form and becomes [count, 1, 1].
                if (par.Contains("/"))
                {
                    strForm = GetFormConfig(par);
                    count = GetCountConfig(par);
                }
                else if (par.Contains("|"))
                {
                    //Для слоев со свободной формой.
                    form.Add(GetCountConfig(par));
                    form.Add(1);
                    form.Add(1);
                    return form;
                }

                // Each piece split on 'x' may hold one 'f' or 'p' that splits it into two numbers,
                // so "3x3f2" gives [3, 3, 2].
                if (strForm.Contains("x") && strForm.Contains("f"))
                {
                    foreach (string s in strForm.Split('x'))
                    {
                        if (s.Contains("f"))
                        {
                            form.Add(Convert.ToInt32(s.Split('f')[0]));
                            form.Add(Convert.ToInt32(s.Split('f')[1]));
                        }
                        else
                            form.Add(Convert.ToInt32(s));
                    }
                }
                else if (strForm.Contains("x") && strForm.Contains("p"))
                {
                    foreach (string s in strForm.Split('x'))
                    {
                        if (s.Contains("p"))
                        {
                            form.Add(Convert.ToInt32(s.Split('p')[0]));
                            form.Add(Convert.ToInt32(s.Split('p')[1]));
                        }
                        else
                            form.Add(Convert.ToInt32(s));
                    }
                }
                else if (strForm.Contains("x"))
                {
                    foreach (string s in strForm.Split('x'))
                        form.Add(Convert.ToInt32(s));
                }
                else if (strForm == "b") form.Add(count);
                else if (strForm == "L") form.Add(count);
                else if (strForm == "S")
                {
                    form.Add((int)Math.Sqrt(count));
                    form.Add((int)Math.Sqrt(count));
                }
            }
            // Pads the result to three entries: "9/3x3" ends as [3, 3, 1] and "5/b" as [5, 1, 1].
            // An unrecognised form leaves the list empty, and a form with four entries is kept as
            // it is.
            if (form.Count == 2) form.Add(1);
            if (form.Count == 1) { form.Add(1); form.Add(1); }
            return form;
        }
    }

    //======================================================================================BD
    ///Работа с абстрактной памятью (файл, MemoryStream, буфер сокета и пр. )

    //------------------------------------------------------------------------IAMemory
    //Интерфейс, определяющий способ работы с потоком(Memory Stream) байт
    //abstract Memory System
    public interface IAMemory
    {
        long Length { get; }
        long Position { get; set; }
        void Clear();
        long WriteByte(byte b);
        long Write(byte[] ba);
        long Write(long len);

        byte ReadByte();
        byte[] Read(long length);

        void Insert(byte[] ba);
        void Insert(long len);

        void Delete(long count);

        void Skip(long length);

        byte[] ToArray();
        void Close();
    }

}
