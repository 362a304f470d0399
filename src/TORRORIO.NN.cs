using System;
using System.Collections.Generic;
using System.Globalization;


public partial class TORRORIO
{
    //======================================================================================CKB
    ///CKB (Cell Knowledge Base): хранилище нейронов сети, каждый нейрон - AC, найденный по своей позиции p.

    public class CKB
    {
        /// <summary>
        /// The neuron position p is its index in LstAC. Neurons are only ever appended, so
        /// positions stay valid.
        /// </summary>
        private readonly List<AC> LstAC = new List<AC>();
        private readonly AC CEffector = new AC { t = "Effector" };

        /// <summary>
        /// Добавляет нейрон слоя эффекторов, возвращает его позицию.
        /// </summary>
        public long AddEffectorAneuron(AC neuron)
        {
            LstAC.Add(neuron);
            long p = LstAC.Count - 1;
            // The order of CEffector.LstA is the effector index e used by Learn, Compute and
            // Output.
            CEffector.A = new AC.AA { p = p };
            return p;
        }

        public AC GetLstL(long p)
        {
            // A position outside the list throws.
            return LstAC[(int)p];
        }

        public AC GetLstEffectorAneuron()
        {
            return CEffector;
        }
    }

    public sealed partial class NN
    {
        public CKB ckbNN = new CKB();

        /// <summary>
        /// Сеть типа AM (ассоциативная память) по конфигурации вида "AM:35|0/5x7-10|0/L":
        /// каждый эффектор связан со всеми рецепторами.
        /// </summary>
        public NN(string config)
        {
            // Any type other than AM throws.
            if (GetTypeConfig(config) != "AM")
                throw new Exception("Error NN: the type of " + config + " is not AM");

            // Each effector gets a weight list of receptor-count zeros, with the threshold text
            // stored in n. The sample config gives 10 neurons, each with 35 weights and n = "0".
            int count = GetReceptorCountConfig(config);
            string threshold = GetThresholdConfig(GetEffectorLayerConfig(config));
            for (int e = 0; e < GetEffectorCountConfig(config); e++)
                ckbNN.AddEffectorAneuron(new AC { t = "Aneuron", n = threshold, LstL = { new AC.AL { l = new List<float>(new float[count]) } } });
        }

        /// <summary>
        /// Обучение по Хеббу паре биполярных векторов: вес += рецептор * эффектор.
        /// </summary>
        public void Learn(List<float> receptor, List<float> effector)
        {
            List<AC.AA> LstA = ckbNN.GetLstEffectorAneuron().LstA;
            for (int e = 0; e < LstA.Count; e++)
            {
                // The weights are updated in place inside the neuron's AC.
                List<float> w = ckbNN.GetLstL(LstA[e].p).LstL[0].l as List<float>;
                for (int r = 0; r < w.Count; r++)
                    w[r] += receptor[r] * effector[e];
            }
        }

        /// <summary>
        /// Выход каждого эффектора: взвешенная сумма рецепторов минус порог.
        /// </summary>
        public List<float> Compute(List<float> receptor)
        {
            foreach (AC.AA a in ckbNN.GetLstEffectorAneuron().LstA)
            {
                AC neuron = ckbNN.GetLstL(a.p);
                List<float> w = neuron.LstL[0].l as List<float>;
                // The threshold is parsed with the invariant culture, so "0.5" reads the same
                // under any locale.
                float sum = -Convert.ToSingle(neuron.n, CultureInfo.InvariantCulture);
                for (int r = 0; r < w.Count; r++)
                    sum += w[r] * receptor[r];
                // The result is stored on the neuron, and Output reads it back in effector order.
                neuron.LstL[0].output = sum;
            }
            return Output();
        }
    }
}
