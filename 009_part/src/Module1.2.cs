internal partial class Module1
{
    /// <summary>
    /// Passes obj and cpy to llb as CRC_Cncrt pointers and returns obj, so the call can be chained.
    /// The casts change only the static pointer type, so llb receives the same two addresses the
    /// caller supplied.
    /// </summary>
    internal static unsafe CSN_Cncrt* obd(CSN_Cncrt* obj, CSN_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CSN_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// Calls hgc on obj first, then reads two bits of flags. Bit 0 (value 1) decides whether obj is
    /// handed on at all, and bit 2 (value 4) chooses between gvn and delete. Traced cases: flags 0
    /// or 4 stop after hgc; flags 1 goes to gvn; flags 5 goes to delete with 0x108. The returned
    /// pointer is the incoming obj address on every path.
    /// </summary>
    internal static unsafe void* hgf(CSN_Cncrt* obj, uint flags) {
        hgc(obj);
        // Bit 2 is checked only inside this branch, so flags 4 on its own behaves exactly like 0.
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                // 0x108 (264) is the size argument that every CRC_Cncrt-based variant in this
                // group passes to delete.
                delete(obj, 0x108u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// Casts CST_Cncrt to CRC_Cncrt so the shared lkz routine can handle it. hgk calls this before
    /// any of its flag checks.
    /// </summary>
    internal static unsafe void hgh(CST_Cncrt* obj) {
        lkz((CRC_Cncrt*)obj);
    }

    /// <summary>
    /// hgj and obf below have identical bodies. A change to how CST_Cncrt values are copied must be
    /// made in both, or the two entry points will diverge.
    /// </summary>
    internal static unsafe CST_Cncrt* hgj(CST_Cncrt* obj, CST_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CST_Cncrt* result = obj;
        return result;
    }

    internal static unsafe CST_Cncrt* obf(CST_Cncrt* obj, CST_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CST_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// Follows the same flag scheme as hgf, with hgh as the unconditional first step. Flags 1
    /// reaches gvn, flags 5 reaches delete with 0x108, and flags 0 does nothing beyond hgh.
    /// </summary>
    internal static unsafe void* hgk(CST_Cncrt* obj, uint flags) {
        hgh(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x108u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CEH_Cncrt counterpart of hgh: the same lkz call made through a CRC_Cncrt cast.
    /// </summary>
    internal static unsafe void hgm(CEH_Cncrt* obj) {
        lkz((CRC_Cncrt*)obj);
    }

    /// <summary>
    /// hgo and obh share one body: llb on the cast pointers, then obj returned. Keep them in step
    /// when editing either one.
    /// </summary>
    internal static unsafe CEH_Cncrt* hgo(CEH_Cncrt* obj, CEH_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CEH_Cncrt* result = obj;
        return result;
    }

    internal static unsafe CEH_Cncrt* obh(CEH_Cncrt* obj, CEH_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CEH_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hgm, then applies the bit 0 and bit 2 choice. With flags 0 it returns obj after hgm
    /// alone.
    /// </summary>
    internal static unsafe void* hgp(CEH_Cncrt* obj, uint flags) {
        hgm(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x108u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CCA_Cncrt counterpart of hgh; lkz sees the same address through the base-type cast.
    /// </summary>
    internal static unsafe void hgr(CCA_Cncrt* obj) {
        lkz((CRC_Cncrt*)obj);
    }

    /// <summary>
    /// Copies through llb and returns obj. The method obj below does the same thing under another
    /// name.
    /// </summary>
    internal static unsafe CCA_Cncrt* hgt(CCA_Cncrt* obj, CCA_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CCA_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// The parameter shares the method's own name, obj. Inside the body, C# name lookup finds the
    /// parameter first, so both the cast and the returned value use the argument, not the method.
    /// </summary>
    internal static unsafe CCA_Cncrt* obj(CCA_Cncrt* obj, CCA_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CCA_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hgr, then with bit 0 set hands obj to gvn, or to delete with 0x108 when bit 2 is also
    /// set.
    /// </summary>
    internal static unsafe void* hgu(CCA_Cncrt* obj, uint flags) {
        hgr(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x108u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CNE_Cncrt counterpart of hgh, forwarding to lkz through a CRC_Cncrt cast.
    /// </summary>
    internal static unsafe void hgw(CNE_Cncrt* obj) {
        lkz((CRC_Cncrt*)obj);
    }

    /// <summary>
    /// hgy and obl share this llb copy and return obj unchanged.
    /// </summary>
    internal static unsafe CNE_Cncrt* hgy(CNE_Cncrt* obj, CNE_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CNE_Cncrt* result = obj;
        return result;
    }

    internal static unsafe CNE_Cncrt* obl(CNE_Cncrt* obj, CNE_Cncrt* cpy) {
        llb((CRC_Cncrt*)obj, (CRC_Cncrt*)cpy);
        CNE_Cncrt* result = obj;
        return result;
    }

    /// <summary>
    /// The last Cncrt handler. It runs hgw, then follows the same two-bit choice and returns obj on
    /// every path.
    /// </summary>
    internal static unsafe void* hgz(CNE_Cncrt* obj, uint flags) {
        hgw(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x108u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// Returns the negation of lif, so the result is true exactly when lif reports false for the
    /// same two records.
    /// </summary>
    internal static unsafe bool hhb(CRC_NetBaseRecord* r, CRC_NetBaseRecord* cpy) {
        bool result = !lif(r, cpy);
        return result;
    }

    /// <summary>
    /// Same negation pattern over steel_params: true only when lkq returns false.
    /// </summary>
    internal static unsafe bool hhe(CRC_Steel.steel_params* obj, CRC_Steel.steel_params* cmp) {
        bool result = !lkq(obj, cmp);
        return result;
    }

    internal static unsafe void hhj(CRC_Steel* obj, bool UseCharVal) {}

    /// <summary>
    /// Negates lko on the two CRC_Steel pointers, so its answer is always the opposite of lko's.
    /// </summary>
    internal static unsafe bool hhp(CRC_Steel* obj, CRC_Steel* rhs) {
        bool result = !lko(obj, rhs);
        return result;
    }

    /// <summary>
    /// Forwards to hhw with the fixed arguments 0.0 and 1, so every call through here passes the
    /// same values.
    /// </summary>
    internal static unsafe void hhy(CRC_Steel.CDiam* diamRec) {
        hhw(diamRec, 0.0, 1);
    }

    /// <summary>
    /// Reinterprets NET_ID as ATL.fz so lgt can work on it. The address passed is unchanged.
    /// </summary>
    internal static unsafe void hia(CRC_Steel.NET_ID* obj) {
        lgt((ATL.fz*)obj);
    }

    /// <summary>
    /// Same pattern, with jk viewed as std.lh for jcg.
    /// </summary>
    internal static unsafe void hic(jk* obj) {
        jcg((std.lh*)obj);
    }

    /// <summary>
    /// The Steel group starts here. Each type goes through lkm and lkl on a CRC_Steel cast, and
    /// each flag handler passes 0x278 (632) to delete, unlike the 0x108 of the Cncrt group.
    /// </summary>
    internal static unsafe void hid(CBA_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hif and obp both copy through lkl and return obj. Edit them together.
    /// </summary>
    internal static unsafe CBA_Steel* hif(CBA_Steel* obj, CBA_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CBA_Steel* result = obj;
        return result;
    }

    internal static unsafe CBA_Steel* obp(CBA_Steel* obj, CBA_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CBA_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// With bit 0 clear only hid runs. Bit 0 set with bit 2 clear sends obj to gvn, and both set
    /// sends it to delete with 0x278. For example, flags 5 takes the delete branch.
    /// </summary>
    internal static unsafe void* hig(CBA_Steel* obj, uint flags) {
        hid(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CEU_Steel counterpart of hid, using lkm on the CRC_Steel view.
    /// </summary>
    internal static unsafe void hii(CEU_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hik and obr are identical lkl copies that return obj.
    /// </summary>
    internal static unsafe CEU_Steel* hik(CEU_Steel* obj, CEU_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEU_Steel* result = obj;
        return result;
    }

    internal static unsafe CEU_Steel* obr(CEU_Steel* obj, CEU_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEU_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hii, then applies the shared two-bit choice with size 0x278.
    /// </summary>
    internal static unsafe void* hil(CEU_Steel* obj, uint flags) {
        hii(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CEB_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hin(CEB_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hip and obt share this lkl copy body.
    /// </summary>
    internal static unsafe CEB_Steel* hip(CEB_Steel* obj, CEB_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEB_Steel* result = obj;
        return result;
    }

    internal static unsafe CEB_Steel* obt(CEB_Steel* obj, CEB_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEB_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hin first; bit 2 matters only when bit 0 is set.
    /// </summary>
    internal static unsafe void* hiq(CEB_Steel* obj, uint flags) {
        hin(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CEI_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void his(CEI_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hiu and obv copy through lkl and return obj.
    /// </summary>
    internal static unsafe CEI_Steel* hiu(CEI_Steel* obj, CEI_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEI_Steel* result = obj;
        return result;
    }

    internal static unsafe CEI_Steel* obv(CEI_Steel* obj, CEI_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEI_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs his, then gvn for flags 1 or delete with 0x278 for flags 5.
    /// </summary>
    internal static unsafe void* hiv(CEI_Steel* obj, uint flags) {
        his(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CDM_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hix(CDM_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hiz and obx share this lkl copy.
    /// </summary>
    internal static unsafe CDM_Steel* hiz(CDM_Steel* obj, CDM_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CDM_Steel* result = obj;
        return result;
    }

    internal static unsafe CDM_Steel* obx(CDM_Steel* obj, CDM_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CDM_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hix, then the shared flag choice; obj is returned on every path.
    /// </summary>
    internal static unsafe void* hja(CDM_Steel* obj, uint flags) {
        hix(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CBS_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hjc(CBS_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hje and obz share this lkl copy.
    /// </summary>
    internal static unsafe CBS_Steel* hje(CBS_Steel* obj, CBS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CBS_Steel* result = obj;
        return result;
    }

    internal static unsafe CBS_Steel* obz(CBS_Steel* obj, CBS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CBS_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hjc, then the shared flag choice with 0x278.
    /// </summary>
    internal static unsafe void* hjf(CBS_Steel* obj, uint flags) {
        hjc(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CIS_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hjh(CIS_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hjj and ocb share this lkl copy.
    /// </summary>
    internal static unsafe CIS_Steel* hjj(CIS_Steel* obj, CIS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CIS_Steel* result = obj;
        return result;
    }

    internal static unsafe CIS_Steel* ocb(CIS_Steel* obj, CIS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CIS_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hjh, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hjk(CIS_Steel* obj, uint flags) {
        hjh(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CNS_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hjm(CNS_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hjo and ocd share this lkl copy.
    /// </summary>
    internal static unsafe CNS_Steel* hjo(CNS_Steel* obj, CNS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CNS_Steel* result = obj;
        return result;
    }

    internal static unsafe CNS_Steel* ocd(CNS_Steel* obj, CNS_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CNS_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hjm, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hjp(CNS_Steel* obj, uint flags) {
        hjm(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CPN_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hjr(CPN_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hjt and ocf share this lkl copy.
    /// </summary>
    internal static unsafe CPN_Steel* hjt(CPN_Steel* obj, CPN_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CPN_Steel* result = obj;
        return result;
    }

    internal static unsafe CPN_Steel* ocf(CPN_Steel* obj, CPN_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CPN_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hjr, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hju(CPN_Steel* obj, uint flags) {
        hjr(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CAC_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hjw(CAC_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hjy and och share this lkl copy.
    /// </summary>
    internal static unsafe CAC_Steel* hjy(CAC_Steel* obj, CAC_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAC_Steel* result = obj;
        return result;
    }

    internal static unsafe CAC_Steel* och(CAC_Steel* obj, CAC_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAC_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hjw, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hjz(CAC_Steel* obj, uint flags) {
        hjw(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CAI_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hkb(CAI_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hkd and ocj share this lkl copy.
    /// </summary>
    internal static unsafe CAI_Steel* hkd(CAI_Steel* obj, CAI_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAI_Steel* result = obj;
        return result;
    }

    internal static unsafe CAI_Steel* ocj(CAI_Steel* obj, CAI_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAI_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hkb, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hke(CAI_Steel* obj, uint flags) {
        hkb(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CAT_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hkg(CAT_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hki and ocl share this lkl copy.
    /// </summary>
    internal static unsafe CAT_Steel* hki(CAT_Steel* obj, CAT_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAT_Steel* result = obj;
        return result;
    }

    internal static unsafe CAT_Steel* ocl(CAT_Steel* obj, CAT_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CAT_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hkg, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hkj(CAT_Steel* obj, uint flags) {
        hkg(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CSN_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hkl(CSN_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hkn and ocn share this lkl copy.
    /// </summary>
    internal static unsafe CSN_Steel* hkn(CSN_Steel* obj, CSN_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CSN_Steel* result = obj;
        return result;
    }

    internal static unsafe CSN_Steel* ocn(CSN_Steel* obj, CSN_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CSN_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hkl, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hko(CSN_Steel* obj, uint flags) {
        hkl(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CST_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hkq(CST_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hks and ocp share this lkl copy.
    /// </summary>
    internal static unsafe CST_Steel* hks(CST_Steel* obj, CST_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CST_Steel* result = obj;
        return result;
    }

    internal static unsafe CST_Steel* ocp(CST_Steel* obj, CST_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CST_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hkq, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hkt(CST_Steel* obj, uint flags) {
        hkq(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CEH_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hkv(CEH_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hkx and ocr share this lkl copy.
    /// </summary>
    internal static unsafe CEH_Steel* hkx(CEH_Steel* obj, CEH_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEH_Steel* result = obj;
        return result;
    }

    internal static unsafe CEH_Steel* ocr(CEH_Steel* obj, CEH_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CEH_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hkv, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hky(CEH_Steel* obj, uint flags) {
        hkv(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CCA_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hla(CCA_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hlc and oct share this lkl copy.
    /// </summary>
    internal static unsafe CCA_Steel* hlc(CCA_Steel* obj, CCA_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CCA_Steel* result = obj;
        return result;
    }

    internal static unsafe CCA_Steel* oct(CCA_Steel* obj, CCA_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CCA_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hla, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hld(CCA_Steel* obj, uint flags) {
        hla(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CNE_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hlf(CNE_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hlh and ocv share this lkl copy.
    /// </summary>
    internal static unsafe CNE_Steel* hlh(CNE_Steel* obj, CNE_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CNE_Steel* result = obj;
        return result;
    }

    internal static unsafe CNE_Steel* ocv(CNE_Steel* obj, CNE_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CNE_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hlf, then the shared flag choice.
    /// </summary>
    internal static unsafe void* hli(CNE_Steel* obj, uint flags) {
        hlf(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// CGB_Steel counterpart of hid, forwarding to lkm.
    /// </summary>
    internal static unsafe void hlk(CGB_Steel* obj) {
        lkm((CRC_Steel*)obj);
    }

    /// <summary>
    /// hlm and ocx share this lkl copy.
    /// </summary>
    internal static unsafe CGB_Steel* hlm(CGB_Steel* obj, CGB_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CGB_Steel* result = obj;
        return result;
    }

    internal static unsafe CGB_Steel* ocx(CGB_Steel* obj, CGB_Steel* cpy) {
        lkl((CRC_Steel*)obj, (CRC_Steel*)cpy);
        CGB_Steel* result = obj;
        return result;
    }

    /// <summary>
    /// The last Steel handler. It runs hlk, then the shared flag choice with 0x278.
    /// </summary>
    internal static unsafe void* hln(CGB_Steel* obj, uint flags) {
        hlk(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x278u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// Calls lhp with a fixed second argument of 0, so every call through here passes the same
    /// value.
    /// </summary>
    internal static unsafe void hlp(CRC_ShapesOpt* obj) {
        lhp(obj, 0);
    }

    /// <summary>
    /// Unlike the other flag handlers, this one has no bit 2 test. After ljj, bit 0 set sends obj
    /// straight to delete with 16, and gvn is never reached. Flags 1 and 5 therefore behave alike.
    /// </summary>
    internal static unsafe void* hls(CRC_DetShapesOpt* obj, uint flags) {
        ljj(obj);
        if ((flags & 1u) != 0u) {
            delete(obj, 16u);
        }
        void* result = obj;
        return result;
    }

    internal static unsafe bool hnb(CRC_SL_DetOptions* obj) {
        int result = 0;
        return result != 0;
    }

    /// <summary>
    /// Views CRC_SL_DetOptions as CRC_SL_DetOptionsData so lkf can handle it.
    /// </summary>
    internal static unsafe void hom(CRC_SL_DetOptions* obj) {
        lkf((CRC_SL_DetOptionsData*)obj);
    }

    /// <summary>
    /// hon and ocz share one lkg copy over the data view and return obj.
    /// </summary>
    internal static unsafe CRC_SL_DetOptions* hon(CRC_SL_DetOptions* obj, CRC_SL_DetOptions* cpy) {
        lkg((CRC_SL_DetOptionsData*)obj, (CRC_SL_DetOptionsData*)cpy);
        CRC_SL_DetOptions* result = obj;
        return result;
    }

    internal static unsafe CRC_SL_DetOptions* ocz(CRC_SL_DetOptions* obj, CRC_SL_DetOptions* cpy) {
        lkg((CRC_SL_DetOptionsData*)obj, (CRC_SL_DetOptionsData*)cpy);
        CRC_SL_DetOptions* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hom, then the usual two-bit choice; here delete receives 0x1B8 (440).
    /// </summary>
    internal static unsafe void* hoo(CRC_SL_DetOptions* obj, uint flags) {
        hom(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x1B8u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// True exactly when lkw returns false for the two option blocks.
    /// </summary>
    internal static unsafe bool hoq(CRC_SL_CalOptionsData* obj, CRC_SL_CalOptionsData* rhs) {
        bool result = !lkw(obj, rhs);
        return result;
    }

    /// <summary>
    /// Forwards to lku through the CRC_SL_CalOptionsData view.
    /// </summary>
    internal static unsafe void hot(CRC_SL_CalOptions* obj) {
        lku((CRC_SL_CalOptionsData*)obj);
    }

    /// <summary>
    /// hou and odb share this lkv copy and return obj.
    /// </summary>
    internal static unsafe CRC_SL_CalOptions* hou(CRC_SL_CalOptions* obj, CRC_SL_CalOptions* cpy) {
        lkv((CRC_SL_CalOptionsData*)obj, (CRC_SL_CalOptionsData*)cpy);
        CRC_SL_CalOptions* result = obj;
        return result;
    }

    internal static unsafe CRC_SL_CalOptions* odb(CRC_SL_CalOptions* obj, CRC_SL_CalOptions* cpy) {
        lkv((CRC_SL_CalOptionsData*)obj, (CRC_SL_CalOptionsData*)cpy);
        CRC_SL_CalOptions* result = obj;
        return result;
    }

    /// <summary>
    /// Runs hot, then the two-bit choice; here delete receives 0xD0 (208).
    /// </summary>
    internal static unsafe void* hov(CRC_SL_CalOptions* obj, uint flags) {
        hot(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0xD0u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// Returns the opposite of lja for the two records.
    /// </summary>
    internal static unsafe bool hpm(CRC_SF_CalOptionsData* obj, CRC_SF_CalOptionsData* rhs) {
        bool result = !lja(obj, rhs);
        return result;
    }

    /// <summary>
    /// Calls hpn on obj with no cast, then applies the two-bit choice; here delete receives 0x1E0
    /// (480).
    /// </summary>
    internal static unsafe void* hsr(CRC_SF_DetOptionsData* obj, uint flags) {
        hpn(obj);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                gvn(obj);
            } else {
                delete(obj, 0x1E0u);
            }
        }
        void* result = obj;
        return result;
    }

    /// <summary>
    /// Ignores obj and returns 1.0 for any nonzero aboveYear and 0.0 for zero. For example,
    /// aboveYear = -3 gives 1.0, since only the zero test matters.
    /// </summary>
    internal static unsafe double hts(CRC_SF_GeotOptions* obj, short aboveYear) {
        return (aboveYear != 0) ? 1.0 : 0.0;
    }

    /// <summary>
    /// Returns the negation of lju for the two geometry option records.
    /// </summary>
    internal static unsafe bool huq(CRC_SF_GeotOptions* obj, CRC_SF_GeotOptions* rhs) {
        bool result = !lju(obj, rhs);
        return result;
    }

    /// <summary>
    /// Copies through lfu on the std.jr view and returns obj for chaining.
    /// </summary>
    internal static unsafe jl* hur(jl* obj, jl* cpy) {
        lfu((std.jr*)obj, (std.jr*)cpy);
        jl* result = obj;
        return result;
    }

    /// <summary>
    /// True exactly when lho returns false.
    /// </summary>
    internal static unsafe bool hus(CRC_WL_CalOptionsData* obj, CRC_WL_CalOptionsData* r) {
        bool result = !lho(obj, r);
        return result;
    }

    /// <summary>
    /// True exactly when ljq returns false.
    /// </summary>
    internal static unsafe bool hvm(CRC_WL_DetOptionsData* obj, CRC_WL_DetOptionsData* r) {
        bool result = !ljq(obj, r);
        return result;
    }

    /// <summary>
    /// Unlike its neighbours, this returns liz's result as is, with no negation. A caller expecting
    /// the negated form used elsewhere in this group would get the opposite answer.
    /// </summary>
    internal static unsafe bool hzu(CRC_BM_CalOptionsData* obj, CRC_BM_CalOptionsData* r) {
        bool result = liz(obj, r);
        return result;
    }

    /// <summary>
    /// True exactly when lhn returns false.
    /// </summary>
    internal static unsafe bool ide(CRC_BM_DowelBarsOptionsData* obj, CRC_BM_DowelBarsOptionsData* rhs) {
        bool result = !lhn(obj, rhs);
        return result;
    }

    /// <summary>
    /// Passes the object to gvm as a CObject pointer; only the static type changes.
    /// </summary>
    internal static unsafe void idf(CRC_BM_DowelBarsOptionsData* obj) {
        gvm((CObject*)obj);
    }

    /// <summary>
    /// Forwards to idg with the fixed arguments false, -1.0 and 0.
    /// </summary>
    internal static unsafe void idi(CRC_BM_LongBarLayer* obj) {
        idg(obj, false, -1.0, 0);
    }

    /// <summary>
    /// Forwards to idj with the fixed arguments 0.0, 0.0 and 0.
    /// </summary>
    internal static unsafe void idl(CRC_BM_LongBarDiam* diamRec) {
        idj(diamRec, 0.0, 0.0, 0);
    }

    /// <summary>
    /// Forwards to lil with the fixed arguments -1.0, -1, -1 and 0.
    /// </summary>
    internal static unsafe void idn(CRC_BM_LongBarCol* obj) {
        lil(obj, -1.0, -1, -1, 0);
    }

    /// <summary>
    /// True exactly when ljt returns false.
    /// </summary>
    internal static unsafe bool ido(CRC_BM_DetOptLongBarInfo* obj, CRC_BM_DetOptLongBarInfo* rhs) {
        bool result = !ljt(obj, rhs);
        return result;
    }

    /// <summary>
    /// True exactly when lik returns false.
    /// </summary>
    internal static unsafe bool idp(CRC_BM_DetOptLongBarInfoTop* obj, CRC_BM_DetOptLongBarInfoTop* rhs) {
        bool result = !lik(obj, rhs);
        return result;
    }

    /// <summary>
    /// Treats the Top record as a CRC_BM_DetOptLongBarInfo so ljs handles it; only the address is
    /// passed.
    /// </summary>
    internal static unsafe void idr(CRC_BM_DetOptLongBarInfoTop* obj) {
        ljs((CRC_BM_DetOptLongBarInfo*)obj);
    }

    /// <summary>
    /// True exactly when ljc returns false.
    /// </summary>
    internal static unsafe bool ids(CRC_BM_DetOptionsData* obj, CRC_BM_DetOptionsData* rhs) {
        bool result = !ljc(obj, rhs);
        return result;
    }

    /// <summary>
    /// True exactly when lks returns false for obj and src.
    /// </summary>
    internal static unsafe bool iio(CRC_WALL_CalOptionsData* obj, CRC_WALL_CalOptionsData* src) {
        bool result = !lks(obj, src);
        return result;
    }

    /// <summary>
    /// True exactly when lig returns false.
    /// </summary>
    internal static unsafe bool iks(CRC_CL_CalOptionsData* obj, CRC_CL_CalOptionsData* r) {
        bool result = !lig(obj, r);
        return result;
    }

    /// <summary>
    /// True exactly when lij returns false.
    /// </summary>
    internal static unsafe bool imu(CRC_CL_DetOptionsData* obj, CRC_CL_DetOptionsData* rhs) {
        bool result = !lij(obj, rhs);
        return result;
    }

    /// <summary>
    /// True exactly when lii returns false for obj and comp.
    /// </summary>
    internal static unsafe bool ipp(CRC_LevelOpt* obj, CRC_LevelOpt* comp) {
        bool result = !lii(obj, comp);
        return result;
    }
}
