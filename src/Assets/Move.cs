/*
 * Serializable record of a move's name and its three permission flags.
 */
using System;
using UnityEngine;

[Serializable]
public class Move
{
    public string movename;
    public bool canuseperobject;
    public bool canuseperunit;
    public bool canuseperdodgeforce;
}
