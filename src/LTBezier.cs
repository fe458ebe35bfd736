using UnityEngine;


//вычисление точного положения частицы на криволинейной траектории в зависимости от положения t
public class LTBezier
{
    // Краткое описание о принципе работы: кривые Безье
    // Кривая Безье строится по ключевым точкам (опорным или контрольным) и вектор-функциям (имеют в значении, что кривая может заворачиваться в петлю), проходящим через эти ключевые точки. 
    // Функции вектора изменяются (параметризованы) от 0 до 1. Кривые Безье в общем случае n-й степени определяются (n+1) контрольными вершинами в трёхмерном пространстве: P[0.. n] – это 
    // векторы трёхмерного пространства (x, y, z). Соседние точки при этом не обязательно лежат на Кривой Безье. В соответствии с этим первая контрольная вершина должна задавать
    // начальную точку, а последняя контрольная вершина – конечную точку кривой.

    public float length;

    //текущие координаты
    private Vector3 a;//основание
    private Vector3 aa;//разложение по t/скорость
    private Vector3 bb;//ускорение
    private Vector3 cc;//рывок

    private float len;//число шагов
    private float[] arcLengths;//накопленные длины дуги

    public LTBezier(Vector3 a, Vector3 b, Vector3 c, Vector3 d, float precision)//precision: шаг по t для подсчета длины дуги
    {
        this.a = a;//присваиваю начальные координаты
        // Power-form coefficients of the cubic: B(t) = aa*t^3 + bb*t^2 + cc*t + a, which
        // bezierPoint evaluates by Horner's rule.
        aa = -a + 3.0f * (b - c) + d;
        bb = 3.0f * (a + c) - 6.0f * b;
        cc = 3.0f * (b - a);

        // precision must be positive. 0.05 gives len 20 and 21 entries. If precision does not
        // divide 1 evenly (e.g. 0.3 gives 3.33), the table stops at t = 0.9.
        len = 1.0f / precision;//присваиваю длины в шагах
        arcLengths = new float[(int)len + 1];//длина для точного рассчета по траектории
        arcLengths[0] = 0.0f;//первый шаг начинается с 0 числа

        Vector3 prevLocation = this.a;//точка предудущего положения равна стартовому положению
        Vector3 currentLocation;
        float clen = 0.0f;//длина
        // The sums never decrease, which is what the binary search in map relies on.
        for(int i = 1; i <= len; i++)
        {
            float t = i * precision;//получаю шаг1, шаг2, шаг3... пока не зайдет в цикл и не получит итоговое число кроков так как t < 1
            currentLocation = bezierPoint(t);//уже в этом цикле получаю положение частицы в зависимости от t (t последовательно растет, создавая шаги и перемещаясь по траектории)
            clen += (prevLocation - currentLocation).magnitude;//прибавляю длину отрезка между двумя точками (magnitude - длина вектора)
            arcLengths[i] = clen;
            prevLocation = currentLocation;
        }
        length = clen;//длина кривой
    }

    private float map(float u)//переводит долю длины u в параметр t для равномерного движения
    {
        // u is a fraction of the total arc length, from 0 to 1.
        float targetLength = u * arcLengths[(int)len];//длина для u()
        int low = 0;//первое
        int high = (int)len;//последнее
        int index = 0;
        while(low < high)//пока меньше последнего, вычисляю индекс
        {
            index = low + ((int)((high - low) / 2.0f) | 0);
            if(arcLengths[index] < targetLength)//если индекс меньше растровой длине, то первое перемещается на index+ 1
            {
                low = index + 1;
            }
            else//обратно
            {
                high = index;
            }
        }

        // The search ends on the first entry not below targetLength. Stepping back puts the target
        // between index and index + 1. Example: len 20, arcLengths[5] = 2, arcLengths[6] = 3,
        // target 2.5 gives (5 + 0.5) / 20 = 0.275.
        if(arcLengths[index] > targetLength)//если индекс длины больше длины
        {
            index--;//убавить индекс на 1
        }
        if(index < 0)//если индекс все равно меньше 0
        {
            index = 0;//присвоить ему 0
        }

        //от положения index управляет переменными длины target
        return (index + (targetLength - arcLengths[index]) / (arcLengths[index + 1] - arcLengths[index])) / (len);
    }

    private Vector3 bezierPoint(float t)
    {
        return ((aa * t + bb) * t + cc) * t + a;
    }

    /// <summary>
    /// t here is a share of arc length, so equal steps in t move equal distances along the curve.
    /// </summary>
    public Vector3 point(float t)
    {
        return bezierPoint(map(t));
    }
}
