/*
 * Holds the state of one map tooltip in static fields: inicializa switches it on for a city with
 * its text, a 5-second life and a screen position (fractions dropped, posY 0 when omitted); reset
 * returns every field to off and empty.
 */
using System;

public static class PulsableMapas
{

    public static Boolean activo = false;
    public static float tiempoVida = 0;
    public static string ciudad = string.Empty;
    public static string texto = string.Empty;

    public static int posX = 0, posY = 0;

    public static void inicializa(string city, string text, float pX, float pY=0)
    {
        activo = true;
        tiempoVida = 5.0f;
        ciudad = city;
        texto = text;
        posX = (int)pX;
        posY = (int)pY;
    }

    public static void reset()
    {
        activo = false;
        tiempoVida = 0;
        ciudad = string.Empty;
        texto = string.Empty;
        posX = 0;
        posY = 0;
    }
}
