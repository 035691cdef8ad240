using UnityEngine;

//траектория состоит из двух параболических участков: подъем до вершины и спуск от нее
//параметры x0a, y0a - начальные координаты
//параметры x1a, y1a - конечные координаты
//t_sum - время полета по данной траектории
public struct ParabolicTrajectory
{
    public float x0;                //начальная координата x0
    public float y0;                //начальная координата y0

    public float y1;                //конечная координата y1

    public float moveUpTime;        //длительность подъема до вершины
    public float moveDownTime;      //длительность спуска от вершины
    public float sumTime;           //суммарное время подьема и спуска

    public float moveUpDist;        //высота по оси y на участке подьема
    public float moveDownDist;      //высота по оси y на участке спуска

    public float deltaX;            //разница координат x0 и x1 на оси абсцис


    //инициализируем параболическую траекторию
    public void init( float x0a, float y0a, float x1a, float y1a, float t_sum)
    {
        float ymax = Mathf.Max(y0a, y1a);

        this.x0 = x0a;
        this.y0 = y0a;
        this.y1 = y1a;
        deltaX = x1a - x0a;
        float deltaY = y1a - y0a;
        float dist = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY); //rasstojanie mezhdu x0a,y0a i x1a,y1a

        float mid = dist * 0.5f;
        //вершина параболы не ниже чем на 1 выше большей из координат y0a, y1a

        if (mid < 1.0f) mid = 1.0f;

        // The apex sits half the point distance above the higher endpoint, so both moveUpDist and
        // moveDownDist are at least 1 and the division and square root below never see zero or a
        // negative value.
        float parabola_height = ymax + mid;

        moveUpDist = parabola_height - y0;  //высота вершины относительно y0
        moveDownDist = parabola_height - y1;

        sumTime = t_sum;
        // Chooses moveDownTime/moveUpTime = sqrt(moveDownDist/moveUpDist) so both halves have the
        // same curvature and the apex is smooth. Example: start y0=0, end y1=3 at deltaX 4, dist
        // 5, apex 5.5, moveUpDist 5.5, moveDownDist 2.5, t_sum 2 gives moveDownTime about 0.81,
        // moveUpTime about 1.19.
        moveDownTime = t_sum / (1 + Mathf.Sqrt(moveUpDist / moveDownDist));
        moveUpTime = t_sum - moveDownTime;
    }

    //возвращает вещественные зачения x и y для данного времени
    public void calcCoordinatesAtTime(float t, out float x, out float y)
    {
        // Rising half runs parabolaSegment from 0 to 1 as t goes 0 to moveUpTime; the falling half
        // feeds a mirrored argument so it starts at the apex and reaches y1 at sumTime. Past
        // sumTime the argument goes negative and y drops below y1; with t_sum of zero both times
        // are zero and the divisions give NaN.
        if (t <= moveUpTime) y = y0 + moveUpDist * parabolaSegment((t / moveUpTime));
        else y = y1 + moveDownDist * parabolaSegment((1.0f - (t - moveUpTime) / moveDownTime));
        // x moves linearly over the whole flight, independent of the rise/fall split, so
        // horizontal speed is constant.
        x = x0 + deltaX * (t / sumTime);
    }

    // уравнение параболы в виде y=-(x-1)^2+1
    //вершина параболы в точке x=1
    public static float parabolaSegment(float x)
    {
        // Maps 0..1 to 0..1 with zero slope at 1, so the value at 1 is the apex.
        x--;
        return  -x * x + 1;
    }
}
