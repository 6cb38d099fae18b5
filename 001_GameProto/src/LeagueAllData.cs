/*
 * Bundles one alliance's base record, member list, pending applicants and tech state; a new
 * instance starts with every field non-null.
 */
using GameProto;
using System.Collections.Generic;
using Google.Protobuf.Collections;

public class LeagueAllData
{
    public Alliance_base_data baseData = new Alliance_base_data();
    public List<Alliance_user_data> userList = new List<Alliance_user_data>();
    public RepeatedField<Alliance_user_data> applyList = new RepeatedField<Alliance_user_data>();
    public Alliance_black_tech blackTech = new Alliance_black_tech();
}
