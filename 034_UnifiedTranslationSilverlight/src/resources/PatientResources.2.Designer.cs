namespace UnifiedTranslation.Resources {
    using System;
    
    
    internal partial class PatientResources {
        
        internal static string PatientName_ahaAcls1TachycardiaRobertGeist {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TachycardiaRobertGeist", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TachycardiaWilliamSelman {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TachycardiaWilliamSelman", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TeachPacing {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TeachPacing", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TeachReentrySvt {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TeachReentrySvt", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TeachSingleShockPulselessVt {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TeachSingleShockPulselessVt", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TeachSingleShockVf {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TeachSingleShockVf", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TeachVentricularTachycardia {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TeachVentricularTachycardia", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1VfHenryWall {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1VfHenryWall", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1VfKennethWham {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1VfKennethWham", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1VfMichaelSwan {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1VfMichaelSwan", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1VfSusanSmith {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1VfSusanSmith", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1VfVictorVernan {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1VfVictorVernan", resourceCulture);
            }
        }
        
        internal static string PatientName_Amy_Latton {
            get {
                return ResourceManager.GetString("PatientName_Amy Latton", resourceCulture);
            }
        }
        
        internal static string PatientName_Bill_Cunningham {
            get {
                return ResourceManager.GetString("PatientName_Bill Cunningham", resourceCulture);
            }
        }
        
        internal static string PatientName_Bobby_Davis {
            get {
                return ResourceManager.GetString("PatientName_Bobby Davis", resourceCulture);
            }
        }
        
        internal static string PatientName_Brandon_Sharp {
            get {
                return ResourceManager.GetString("PatientName_Brandon Sharp", resourceCulture);
            }
        }
        
        internal static string PatientName_Calvin_Vonn {
            get {
                return ResourceManager.GetString("PatientName_Calvin Vonn", resourceCulture);
            }
        }
        
        internal static string PatientName_Carin_Waiter {
            get {
                return ResourceManager.GetString("PatientName_Carin Waiter", resourceCulture);
            }
        }
        
        internal static string PatientName_Carl_Shapiro {
            get {
                return ResourceManager.GetString("PatientName_Carl Shapiro", resourceCulture);
            }
        }
        
        internal static string PatientName_Charles_Jones {
            get {
                return ResourceManager.GetString("PatientName_Charles Jones", resourceCulture);
            }
        }
        
        internal static string PatientName_Chris_Hayes {
            get {
                return ResourceManager.GetString("PatientName_Chris Hayes", resourceCulture);
            }
        }
        
        internal static string PatientName_Chris_Parker {
            get {
                return ResourceManager.GetString("PatientName_Chris Parker", resourceCulture);
            }
        }
        
        internal static string PatientName_Christoffer_Black {
            get {
                return ResourceManager.GetString("PatientName_Christoffer Black", resourceCulture);
            }
        }
        
        internal static string PatientName_Dale_Mayman {
            get {
                return ResourceManager.GetString("PatientName_Dale Mayman", resourceCulture);
            }
        }
        
        internal static string PatientName_Dan_Bern {
            get {
                return ResourceManager.GetString("PatientName_Dan Bern", resourceCulture);
            }
        }
        
        internal static string PatientName_Daniel_Phillips {
            get {
                return ResourceManager.GetString("PatientName_Daniel Phillips", resourceCulture);
            }
        }
        
        internal static string PatientName_Danny_Mortano {
            get {
                return ResourceManager.GetString("PatientName_Danny Mortano", resourceCulture);
            }
        }
        
        internal static string PatientName_David_Morden {
            get {
                return ResourceManager.GetString("PatientName_David Morden", resourceCulture);
            }
        }
        
        internal static string PatientName_Doris_Bowman {
            get {
                return ResourceManager.GetString("PatientName_Doris Bowman", resourceCulture);
            }
        }
        
        internal static string PatientName_Eric_Bloom {
            get {
                return ResourceManager.GetString("PatientName_Eric Bloom", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1AirwayDannyMortano {
            get {
                return ResourceManager.GetString("PatientName_generalVol1AirwayDannyMortano", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1AirwayLeeBarker {
            get {
                return ResourceManager.GetString("PatientName_generalVol1AirwayLeeBarker", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1AirwayPeterHelliwell {
            get {
                return ResourceManager.GetString("PatientName_generalVol1AirwayPeterHelliwell", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1AirwayPhilipSmith {
            get {
                return ResourceManager.GetString("PatientName_generalVol1AirwayPhilipSmith", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BleedingChrisParker {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BleedingChrisParker", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BleedingMichaelHodgetts {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BleedingMichaelHodgetts", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BleedingOrlandoTrenton {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BleedingOrlandoTrenton", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BleedingSamuelJohnson {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BleedingSamuelJohnson", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BreathingDanielPhillips {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BreathingDanielPhillips", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BreathingJamesMorton {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BreathingJamesMorton", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BreathingJohnFawcett {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BreathingJohnFawcett", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1BreathingMichaelColeman {
            get {
                return ResourceManager.GetString("PatientName_generalVol1BreathingMichaelColeman", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1CardiacCalvinVonn {
            get {
                return ResourceManager.GetString("PatientName_generalVol1CardiacCalvinVonn", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1CardiacRayDavis {
            get {
                return ResourceManager.GetString("PatientName_generalVol1CardiacRayDavis", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1CardiacTeryWalsh {
            get {
                return ResourceManager.GetString("PatientName_generalVol1CardiacTeryWalsh", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1CardiacWalterParker {
            get {
                return ResourceManager.GetString("PatientName_generalVol1CardiacWalterParker", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1HeadnSpinalBillCunningham {
            get {
                return ResourceManager.GetString("PatientName_generalVol1HeadnSpinalBillCunningham", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1HeadnSpinalGregWaters {
            get {
                return ResourceManager.GetString("PatientName_generalVol1HeadnSpinalGregWaters", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1HeadnSpinalJoeFletcher {
            get {
                return ResourceManager.GetString("PatientName_generalVol1HeadnSpinalJoeFletcher", resourceCulture);
            }
        }
        
        internal static string PatientName_generalVol1HeadnSpinalTheodoreJohnson {
            get {
                return ResourceManager.GetString("PatientName_generalVol1HeadnSpinalTheodoreJohnson", resourceCulture);
            }
        }
        
        internal static string PatientName_Greg_Waters {
            get {
                return ResourceManager.GetString("PatientName_Greg Waters", resourceCulture);
            }
        }
        
        internal static string PatientName_Harald_Leed {
            get {
                return ResourceManager.GetString("PatientName_Harald Leed", resourceCulture);
            }
        }
        
        internal static string PatientName_Healthy_adult {
            get {
                return ResourceManager.GetString("PatientName_Healthy adult", resourceCulture);
            }
        }
        
        internal static string PatientName_Healthy_patient {
            get {
                return ResourceManager.GetString("PatientName_Healthy patient", resourceCulture);
            }
        }
        
        internal static string PatientName_Henry_Barker {
            get {
                return ResourceManager.GetString("PatientName_Henry Barker", resourceCulture);
            }
        }
        
        internal static string PatientName_Henry_Wall {
            get {
                return ResourceManager.GetString("PatientName_Henry Wall", resourceCulture);
            }
        }
        
        internal static string PatientName_Isaac_Morris {
            get {
                return ResourceManager.GetString("PatientName_Isaac Morris", resourceCulture);
            }
        }
        
        internal static string PatientName_Jack_Hamilton {
            get {
                return ResourceManager.GetString("PatientName_Jack Hamilton", resourceCulture);
            }
        }
        
        internal static string PatientName_James_Lister {
            get {
                return ResourceManager.GetString("PatientName_James Lister", resourceCulture);
            }
        }
        
        internal static string PatientName_James_Morton {
            get {
                return ResourceManager.GetString("PatientName_James Morton", resourceCulture);
            }
        }
        
        internal static string PatientName_Jason_Carter {
            get {
                return ResourceManager.GetString("PatientName_Jason Carter", resourceCulture);
            }
        }
        
        internal static string PatientName_Jennifer_Hoffman {
            get {
                return ResourceManager.GetString("PatientName_Jennifer Hoffman", resourceCulture);
            }
        }
        
        internal static string PatientName_Joe_Fletcher {
            get {
                return ResourceManager.GetString("PatientName_Joe Fletcher", resourceCulture);
            }
        }
        
        internal static string PatientName_John_Fawcett {
            get {
                return ResourceManager.GetString("PatientName_John Fawcett", resourceCulture);
            }
        }
        
        internal static string PatientName_Ken_Fisher {
            get {
                return ResourceManager.GetString("PatientName_Ken Fisher", resourceCulture);
            }
        }
        
        internal static string PatientName_Kenneth_Bronson {
            get {
                return ResourceManager.GetString("PatientName_Kenneth Bronson", resourceCulture);
            }
        }
        
        internal static string PatientName_Kenneth_Wham {
            get {
                return ResourceManager.GetString("PatientName_Kenneth Wham", resourceCulture);
            }
        }
        
        internal static string PatientName_Lee_Barker {
            get {
                return ResourceManager.GetString("PatientName_Lee Barker", resourceCulture);
            }
        }
        
        internal static string PatientName_Liling_Sung {
            get {
                return ResourceManager.GetString("PatientName_Liling Sung", resourceCulture);
            }
        }
        
        internal static string PatientName_Lloyd_Bennett {
            get {
                return ResourceManager.GetString("PatientName_Lloyd Bennett", resourceCulture);
            }
        }
        
        internal static string PatientName_Maria_Geist {
            get {
                return ResourceManager.GetString("PatientName_Maria Geist", resourceCulture);
            }
        }
        
        internal static string PatientName_Maria_Gonzales {
            get {
                return ResourceManager.GetString("PatientName_Maria Gonzales", resourceCulture);
            }
        }
        
        internal static string PatientName_Marilyn_Hughes {
            get {
                return ResourceManager.GetString("PatientName_Marilyn Hughes", resourceCulture);
            }
        }
        
        internal static string PatientName_Megacode_Testing {
            get {
                return ResourceManager.GetString("PatientName_Megacode Testing", resourceCulture);
            }
        }
        
        internal static string PatientName_Michael_Coleman {
            get {
                return ResourceManager.GetString("PatientName_Michael Coleman", resourceCulture);
            }
        }
        
        internal static string PatientName_Michael_Hodgetts {
            get {
                return ResourceManager.GetString("PatientName_Michael Hodgetts", resourceCulture);
            }
        }
        
        internal static string PatientName_Michael_Swan {
            get {
                return ResourceManager.GetString("PatientName_Michael Swan", resourceCulture);
            }
        }
        
        internal static string PatientName_Michael_Wam {
            get {
                return ResourceManager.GetString("PatientName_Michael Wam", resourceCulture);
            }
        }
        
        internal static string PatientName_Mike_Johnson {
            get {
                return ResourceManager.GetString("PatientName_Mike Johnson", resourceCulture);
            }
        }
        
        internal static string PatientName_Nico_Spurv {
            get {
                return ResourceManager.GetString("PatientName_Nico Spurv", resourceCulture);
            }
        }
        
        internal static string PatientName_Ninna_Ferry {
            get {
                return ResourceManager.GetString("PatientName_Ninna Ferry", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical1KennethBronsonComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical1KennethBronsonComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical1KennethBronsonCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical1KennethBronsonCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical2JenniferHoffmanComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical2JenniferHoffmanComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical2JenniferHoffmanCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical2JenniferHoffmanCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical3VincentBrodyComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical3VincentBrodyComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical3VincentBrodyCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical3VincentBrodyCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical4CarlShapiroComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical4CarlShapiroComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical4CarlShapiroCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical4CarlShapiroCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical5SkylerHansenComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical5SkylerHansenComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Medical5SkylerHansenCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Medical5SkylerHansenCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical1MarilynHughesComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical1MarilynHughesComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical1MarilynHughesCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical1MarilynHughesCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical2StanCheckettsComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical2StanCheckettsComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical2StanCheckettsCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical2StanCheckettsCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical3DorisBowmanComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical3DorisBowmanComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical3DorisBowmanCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical3DorisBowmanCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical4VernonWatkinsComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical4VernonWatkinsComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical4VernonWatkinsCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical4VernonWatkinsCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical5LloydBennettComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical5LloydBennettComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol1Surgical5LloydBennettCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol1Surgical5LloydBennettCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase01ABrandonSharpCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase01ABrandonSharpCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase01BBrandonSharpComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase01BBrandonSharpComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase02AWilliamEdwardsCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase02AWilliamEdwardsCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase02BWilliamEdwardsComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase02BWilliamEdwardsComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase03ALilingSungCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase03ALilingSungCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase03BLilingSungComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase03BLilingSungComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase04ACharlesJonesCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase04ACharlesJonesCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase04BCharlesJonesComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase04BCharlesJonesComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase05ATonyWallaceCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase05ATonyWallaceCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase05BTonyWallaceComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase05BTonyWallaceComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase06ABobbyDavisCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase06ABobbyDavisCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase06BBobbyDavisComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase06BBobbyDavisComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase07AValerieJonesCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase07AValerieJonesCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase07BValerieJonesComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase07BValerieJonesComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase08AMariaGonzalesCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase08AMariaGonzalesCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase08BMariaGonzalesComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase08BMariaGonzalesComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase09ARuthLivingstonCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase09ARuthLivingstonCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase09BRuthLivingstonComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase09BRuthLivingstonComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase10ADaleMaymanCore {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase10ADaleMaymanCore", resourceCulture);
            }
        }
        
        internal static string PatientName_nlnVol2PatientCase10BDaleMaymanComplex {
            get {
                return ResourceManager.GetString("PatientName_nlnVol2PatientCase10BDaleMaymanComplex", resourceCulture);
            }
        }
        
        internal static string PatientName_Orlando_Trenton {
            get {
                return ResourceManager.GetString("PatientName_Orlando Trenton", resourceCulture);
            }
        }
        
        internal static string PatientName_Peter_Helliwell {
            get {
                return ResourceManager.GetString("PatientName_Peter Helliwell", resourceCulture);
            }
        }
        
        internal static string PatientName_Philip_Smith {
            get {
                return ResourceManager.GetString("PatientName_Philip Smith", resourceCulture);
            }
        }
        
        internal static string PatientName_Ray_Davis {
            get {
                return ResourceManager.GetString("PatientName_Ray Davis", resourceCulture);
            }
        }
        
        internal static string PatientName_Rene_Troy {
            get {
                return ResourceManager.GetString("PatientName_Rene Troy", resourceCulture);
            }
        }
        
        internal static string PatientName_Robert_Geist {
            get {
                return ResourceManager.GetString("PatientName_Robert Geist", resourceCulture);
            }
        }
        
        internal static string PatientName_Ruth_Livingston {
            get {
                return ResourceManager.GetString("PatientName_Ruth Livingston", resourceCulture);
            }
        }
        
        internal static string PatientName_Samuel_Johnson {
            get {
                return ResourceManager.GetString("PatientName_Samuel Johnson", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10AirwayDavidMorden {
            get {
                return ResourceManager.GetString("PatientName_saps10AirwayDavidMorden", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10AirwayJamesLister {
            get {
                return ResourceManager.GetString("PatientName_saps10AirwayJamesLister", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10BleedingMikeJohnson {
            get {
                return ResourceManager.GetString("PatientName_saps10BleedingMikeJohnson", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10BleedingTimRaynolds {
            get {
                return ResourceManager.GetString("PatientName_saps10BleedingTimRaynolds", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10BreathingChrisHayes {
            get {
                return ResourceManager.GetString("PatientName_saps10BreathingChrisHayes", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10BreathingIsaacMorris {
            get {
                return ResourceManager.GetString("PatientName_saps10BreathingIsaacMorris", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10CardiacArrestJasonCarter {
            get {
                return ResourceManager.GetString("PatientName_saps10CardiacArrestJasonCarter", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10CardiacArrestTreyAnderson {
            get {
                return ResourceManager.GetString("PatientName_saps10CardiacArrestTreyAnderson", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10HeadAndSpinalDanBern {
            get {
                return ResourceManager.GetString("PatientName_saps10HeadAndSpinalDanBern", resourceCulture);
            }
        }
        
        internal static string PatientName_saps10HeadAndSpinalJackHamilton {
            get {
                return ResourceManager.GetString("PatientName_saps10HeadAndSpinalJackHamilton", resourceCulture);
            }
        }
        
        internal static string PatientName_Skyler_Hansen {
            get {
                return ResourceManager.GetString("PatientName_Skyler Hansen", resourceCulture);
            }
        }
        
        internal static string PatientName_Stan_Checketts {
            get {
                return ResourceManager.GetString("PatientName_Stan Checketts", resourceCulture);
            }
        }
        
        internal static string PatientName_Susan_Smith {
            get {
                return ResourceManager.GetString("PatientName_Susan Smith", resourceCulture);
            }
        }
        
        internal static string PatientName_TEACH {
            get {
                return ResourceManager.GetString("PatientName_TEACH", resourceCulture);
            }
        }
        
        internal static string PatientName_Terry_Walsh {
            get {
                return ResourceManager.GetString("PatientName_Terry Walsh", resourceCulture);
            }
        }
        
        internal static string PatientName_Theodore_Johnson {
            get {
                return ResourceManager.GetString("PatientName_Theodore Johnson", resourceCulture);
            }
        }
        
        internal static string PatientName_Tim_Reynolds {
            get {
                return ResourceManager.GetString("PatientName_Tim Reynolds", resourceCulture);
            }
        }
        
        internal static string PatientName_Tommy_Khull {
            get {
                return ResourceManager.GetString("PatientName_Tommy Khull", resourceCulture);
            }
        }
        
        internal static string PatientName_Tony_Deen {
            get {
                return ResourceManager.GetString("PatientName_Tony Deen", resourceCulture);
            }
        }
        
        internal static string PatientName_Tony_Wallace {
            get {
                return ResourceManager.GetString("PatientName_Tony Wallace", resourceCulture);
            }
        }
        
        internal static string PatientName_Trey_Anderson {
            get {
                return ResourceManager.GetString("PatientName_Trey Anderson", resourceCulture);
            }
        }
        
        internal static string PatientName_Valerie_Jones {
            get {
                return ResourceManager.GetString("PatientName_Valerie Jones", resourceCulture);
            }
        }
        
        internal static string PatientName_Vernon_Watkins {
            get {
                return ResourceManager.GetString("PatientName_Vernon Watkins", resourceCulture);
            }
        }
        
        internal static string PatientName_Victor_Vernan {
            get {
                return ResourceManager.GetString("PatientName_Victor Vernan", resourceCulture);
            }
        }
        
        internal static string PatientName_Vincent_Brody {
            get {
                return ResourceManager.GetString("PatientName_Vincent Brody", resourceCulture);
            }
        }
        
        internal static string PatientName_Walter_Parker {
            get {
                return ResourceManager.GetString("PatientName_Walter Parker", resourceCulture);
            }
        }
        
        internal static string PatientName_Walter_Scott {
            get {
                return ResourceManager.GetString("PatientName_Walter Scott", resourceCulture);
            }
        }
        
        internal static string PatientName_William_Edwards {
            get {
                return ResourceManager.GetString("PatientName_William Edwards", resourceCulture);
            }
        }
        
        internal static string PatientName_William_Selman {
            get {
                return ResourceManager.GetString("PatientName_William Selman", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_ {
            get {
                return ResourceManager.GetString("PatientShortDescription_", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Acute_asthma {
            get {
                return ResourceManager.GetString("PatientShortDescription_Acute asthma", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Acute_subdural_hematoma_and_seizure {
            get {
                return ResourceManager.GetString("PatientShortDescription_Acute subdural hematoma and seizure", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Anaphylactic_reaction_secondary_to_bee_sting {
            get {
                return ResourceManager.GetString("PatientShortDescription_Anaphylactic reaction secondary to bee sting", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Angioedema_due_to_food_allergy {
            get {
                return ResourceManager.GetString("PatientShortDescription_Angioedema due to food allergy", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Asphyxia_secondary_to_CO_poisoning {
            get {
                return ResourceManager.GetString("PatientShortDescription_Asphyxia secondary to CO poisoning", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Asystole {
            get {
                return ResourceManager.GetString("PatientShortDescription_Asystole", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Asystole_due_to_hypothermia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Asystole due to hypothermia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Blunt_head_and_thoracic_trauma {
            get {
                return ResourceManager.GetString("PatientShortDescription_Blunt head and thoracic trauma", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Bradycardia__Mobitz_Type_II_AV_Block {
            get {
                return ResourceManager.GetString("PatientShortDescription_Bradycardia. Mobitz Type II AV Block", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Cervical_spine_injury {
            get {
                return ResourceManager.GetString("PatientShortDescription_Cervical spine injury", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Chronic_Obstructive_Pulmonary_Disease_exacerbation {
            get {
                return ResourceManager.GetString("PatientShortDescription_Chronic Obstructive Pulmonary Disease exacerbation", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Epileptic_seizures {
            get {
                return ResourceManager.GetString("PatientShortDescription_Epileptic seizures", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Foreign_body_airway_obstruction__FBAO_ {
            get {
                return ResourceManager.GetString("PatientShortDescription_Foreign body airway obstruction (FBAO)", resourceCulture);
            }
        }
    }
}
