/*
 * Price tables for aurigas, chariots and horses in five tiers, plus two four-place prize tables.
 */
using UnityEngine;

public static class Costes  {
	public static int[] costeAurigas = new int[5] {1000,3000,9000,27000,81000};
	public static int[] costeCuadrigas = new int[5] {600,1200,2400,4800,9600};
	public static int[] costeCaballos = new int[5] {500,1000,2000,4000,8000};
	public static int[] premiosIron = new int[4] {400,150,100,50};
	public static int[] premios = new int[4] {600,200,150,100};
}
